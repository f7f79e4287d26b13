/*
 * Shows tooltips while a press is held. The controller becomes UICamera's generic event handler,
 * so it sees every press. Each frame during a press it checks whether the hovered object changed,
 * looks that object up in triggers, and fills the title and content from localized text. The
 * tooltip appears after a short delay and hides on release or over an object with no trigger.
 * Clean gives the generic handler back.
 */
using System;
using Garravel;
using UnityEngine;

[Serializable]
public class ToolTipElm
{
    public Vector3 position;
    public GameObject target;
    public String locale;
    public bool reparent;
    public bool reposition;
}

public class ToolTipController : MonoBehaviour
{
    public ToolTipElm[] triggers;
    public Action<bool, GameObject> onTriggerTooltip;
    public GameObject tooltip;
    public UILabel title;
    public UILabel content;

    private bool _active;
    private GameObject _lastObj;

    private void Awake()
    {
        UICamera.genericEventHandler = gameObject;
        UIEventListener.Get(UICamera.genericEventHandler).onPress += onPress;
        _active = false;
    }

    private void onPress(GameObject go, bool state)
    {
        // Release hides the tooltip and clears _lastObj, so the next press shows a tooltip again
        // even over the same object.
        _active = state;
        if (!state)
        {
            tooltip.SetActive(false);
            _lastObj = null;
            StopAllCoroutines();
        }
    }

    public void Update()
    {

        if (_active)
        {
            if (UICamera.hoveredObject != _lastObj)
            {
                _lastObj = UICamera.hoveredObject;

                ToolTipElm result = Array.Find(
                    triggers,
                    delegate(ToolTipElm x)
                    {
                        return x.target == _lastObj;
                    }
                );

                if (result != null)
                {
                    // The localized text must hold a ';' separating title from content, or text[1]
                    // is out of range.
                    String[] text = Localization.Get(result.locale).Split(new String[] { ";" }, StringSplitOptions.None);
                    title.text = text[0].ToUpper();
                    content.text = text[1].ToUpper();

                    if (result.reparent)
                    {
                        // Reparenting happens before the position is set, so the position is
                        // applied relative to the target.
                        tooltip.transform.parent = result.target.transform;
                    }

                    // Uses integer math. A screen width of 2248 gives (1124 - 1024) / 2 = 50,
                    // which moves positive x right by 50 and other x left by 50. A width of 2048
                    // gives 0, and the stored position is used.
                    int reminBarWidth = (Facade.NGUIScreenWidth / 2 - 1024) / 2;

                    if (reminBarWidth != 0 && result.reposition)
                    {
                        tooltip.transform.localPosition = new Vector3(result.position.x > 0 ? result.position.x + reminBarWidth : result.position.x - reminBarWidth,
                                                        result.position.y,
                                                        result.position.z);
                    }
                    else
                    {
                        tooltip.transform.localPosition = result.position;
                    }

                    // Button targets wait half a second before showing; other targets show at
                    // once.
                    float timer = result.target.GetComponent<UIButton>() == null ? 0 : 0.5f;

                    StartCoroutine(showDelayed(timer));
                }
                else
                {
                    StopAllCoroutines();
                    tooltip.SetActive(false);
                }
            }
        }
    }

    private System.Collections.IEnumerator showDelayed(float wait)
    {
        yield return new WaitForSeconds(wait);
        tooltip.SetActive(true);
    }

    public void Clean()
    {
        UIEventListener.Get(UICamera.genericEventHandler).onPress -= onPress;
        UICamera.genericEventHandler = null;
        onTriggerTooltip = null;
    }

    [ContextMenu("Copy TTP to last elment")]
    public void CopyTooltipPosition()
    {
        if (tooltip != null)
        {
            if (triggers.Length > 0)
            {
                // Editor helper that copies the tooltip's rounded current position into the last
                // trigger.
                triggers[triggers.Length - 1].position = NGUITools.Round(tooltip.transform.localPosition);
            }
        }
    }
}
