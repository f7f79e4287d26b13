// UI toolkit replacement, written from its callers: the type only.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
}
