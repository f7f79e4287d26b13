// UI toolkit replacement, written from its callers: the type only.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
}
