using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LoginFields : MonoBehaviour
{
    private EventSystem system;

    // Use this for initialization
    void Start()
    {
        system = EventSystem.current;
    }

    // Update is called once per frame
    public void Update()
    {
        // Tab moves focus to the selectable below the current one, and only when something is
        // already selected.
        if (Input.GetKeyDown(KeyCode.Tab) && system.currentSelectedGameObject != null)
        {
            // The selected object must carry a Selectable component.
            Selectable next = system.currentSelectedGameObject.GetComponent<Selectable>().FindSelectableOnDown();

            if (next != null)
            {

                InputField inputfield = next.GetComponent<InputField>();
                if (inputfield != null)

                    inputfield.OnPointerClick(new PointerEventData(system));  //if it's an input field, also set the text caret

                // Focus moves for any selectable. Input fields also get the caret click first.
                system.SetSelectedGameObject(next.gameObject, new BaseEventData(system));
            }
        }
    }
}
