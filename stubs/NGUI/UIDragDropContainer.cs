// UI toolkit replacement, written from its callers: a surface that dragged items may be dropped on.
using UnityEngine;

public class UIDragDropContainer : MonoBehaviour
{
}
