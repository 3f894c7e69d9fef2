/*
 * Writes the values of two TMP_Dropdowns to a text field when a button is clicked. It only does so
 * if the placeholder dropdown has a selection.
 */
using UnityEngine;
using TMPro;

namespace TMPro.Examples
{

    public class DropdownSample : MonoBehaviour
    {
        [SerializeField]
        private TextMeshProUGUI text;

        [SerializeField]
        private TMP_Dropdown dropdownWithoutPlaceholder;

        [SerializeField]
        private TMP_Dropdown dropdownWithPlaceholder;



        public void OnButtonClick()
        {
            // A value of -1 counts as no selection. For example, values 2 and 0 show "Selected
            // values:\n2 - 0".
            text.text = dropdownWithPlaceholder.value > -1 ? "Selected values:\n" + dropdownWithoutPlaceholder.value.ToString() + " - " + dropdownWithPlaceholder.value.ToString() : "Error: Please make a selection";
        }
    }
}
