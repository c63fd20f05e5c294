/*
 * Tab bar for the objectives panel. It opens on the info tab and forwards each tab index to
 * SetObjectiveData, while the Image overload colours the pressed button and resets the others.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIIPL2017Tabs : MonoBehaviour
{
    [SerializeField]
    private UIIPL2017Objectives _UIIPL2017Objectives;
    [SerializeField]
    private List<Image> _ButtonsImages;

    [SerializeField]
    private Color _DefaultColor;
    [SerializeField]
    private Color _PressedColor;
    // Use this for initialization
    void Start ()
	{
        _ButtonsImages[0].color = _PressedColor;

        _UIIPL2017Objectives.SetObjectiveData(0); 
    }
    public void OnClick(int index_)
    {
        _UIIPL2017Objectives.SetObjectiveData(index_);
        
    }

    public void OnClick(Image buttonImage_)
    {
        for (int i = 0; i < _ButtonsImages.Count; i++)
        {
            // Compares by reference; an image not in the list resets every button to the default
            // colour.
            if (buttonImage_ == _ButtonsImages[i])
            {
                _ButtonsImages[i].color = _PressedColor;
            }
            else
            {
                _ButtonsImages[i].color = _DefaultColor;
            }
        }
    }
}
