/*
 * Sets up a 30 by 30 checkbox with a black box and a white tick, and adds one boolean property
 * that callers can set.
 */
using Messier16.Forms.Controls;
using Xamarin.Forms;

namespace WelveTia.Helper
{
    public class CheckboxWrapper:Checkbox
    {
        public bool isUncheckedProgramatically { get; set; }
        public CheckboxWrapper()
        {
            HeightRequest = 30;
            WidthRequest = 30;
            CheckboxBackgroundColor = Color.Black;
            
            TickColor = Color.FromRgb(255, 255, 255);
        }

    }
}
