// Stand-in for the AppAdvisory ads plug-in's ButtonBase: a click on the object's Button calls OnClicked.
using UnityEngine;
using UnityEngine.UI;

namespace AppAdvisory.Ads
{
    public abstract class ButtonBase : MonoBehaviour
    {
        void Awake()
        {
            GetComponent<Button>().onClick.AddListener(OnClicked);
        }

        public abstract void OnClicked();

        // The label is the Text on the button itself or on one of its children.
        protected void SetText(string text)
        {
            Text label = GetComponent<Text>();
            for (int i = 0; label == null; i++)
                label = transform.GetChild(i).GetComponent<Text>();
            label.text = text;
        }
    }
}
