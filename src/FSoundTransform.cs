/*
 * Multiplies volume and pitch along a chain. For example, volumes 0.5 and 0.8 flatten to 0.4, and
 * an empty chain gives 1.
 */
using System.Collections.Generic;

public class FSoundTransform
{
	public float volume = 1;
	public float pitch = 1;

	public static FSoundTransform Flattern(List<FSoundTransform> chain)
	{
		FSoundTransform ft = new FSoundTransform();

		for(int i = 0, N = chain.Count ; i < N ; i++)
		{
			ft.volume *= chain[i].volume;
			ft.pitch *= chain[i].pitch;
		}
		
		return ft;
	}
}
