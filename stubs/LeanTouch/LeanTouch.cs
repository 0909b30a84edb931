// Stand-in for the Lean Touch input library: a selectable object raises OnSelect and OnDeselect, which
// the scenes wire to their drag handlers, and LeanTranslateSmooth moves a selected object with the pointer.
using UnityEngine;
using UnityEngine.Events;

namespace Lean.Touch
{
    public class LeanSelectable : MonoBehaviour
    {
        public UnityEvent OnSelect = new UnityEvent();
        public UnityEvent OnDeselect = new UnityEvent();
        internal bool selected;

        public void Select()
        {
            selected = true;
            OnSelect.Invoke();
        }

        public void Deselect()
        {
            selected = false;
            OnDeselect.Invoke();
        }
    }

    public class LeanTranslateSmooth : MonoBehaviour
    {
        Vector3 last;
        bool following;

        void Update()
        {
            var selectable = GetComponent<LeanSelectable>();
            var pointer = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            bool selected = selectable != null && selectable.selected;
            if (selected && following)
                transform.position += pointer - last;
            following = selected;
            last = pointer;
        }
    }
}
