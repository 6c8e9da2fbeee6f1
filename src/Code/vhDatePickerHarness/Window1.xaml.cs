/*
 * A test window that puts a calendar (Cld) and a date picker (Dpk) through their settings. The
 * constructor registers two extra themes on Cld, then fills each combo box with fixed strings and
 * picks a starting index. Each SelectionChanged handler reads the chosen item's text and maps it
 * back to an enum value or theme name on Cld or Dpk, so combo item text and switch case labels
 * must match exactly. Check boxes toggle footer and week-column visibility. Calendar events list
 * the selected dates in lstCalendar and echo changed property names into stbText.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using vhCalendar;
using vhDatePicker;
using Calendar = vhCalendar.Calendar;

namespace vhDatePickerHarness
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        /********************************************************************/
        private ThemePath CustomTheme = new ThemePath("CustomTheme",
          "vhDatePickerHarness;component/CustomTheme/CustomTheme.xaml");

        /// <summary>
        /// ThemePath pairs a theme name with a component resource path; the handler for cbTheme
        /// passes Name to Cld.Theme, which relies on the registration made in the constructor.
        /// </summary>
        private ThemePath BlackMamba = new ThemePath("BlackMamba",
            "vhDatePickerHarness;component/CustomTheme/BlackMamba.xaml");

        /********************************************************************/
        public Window1()
        {
            // Named elements such as Cld and the combo boxes are assigned here, so every later
            // line in the constructor depends on this call running first.
            this.InitializeComponent();

            // Both themes are registered for the Calendar type, so their names become valid values
            // for Cld.Theme; Dpk gets no such registration.
            this.Cld.RegisterTheme(CustomTheme, typeof(Calendar));
            this.Cld.RegisterTheme(BlackMamba, typeof(Calendar));

            // Items are plain strings; cbSelection_SelectionChanged compares
            // SelectedItem.ToString() against these exact texts.
            this.cbSelection.Items.Add("Single");
            this.cbSelection.Items.Add("Multiple");
            this.cbSelection.Items.Add("Week");
            // Index 0 is "Single"; setting SelectedIndex raises SelectionChanged, so an attached
            // handler applies the mode immediately.
            this.cbSelection.SelectedIndex = 0;

            // Ten entries, including the two registered custom themes; the handler matches by
            // text, so their order does not matter.
            this.cbTheme.Items.Add("Aero Normal");
            this.cbTheme.Items.Add("Generic");
            this.cbTheme.Items.Add("Office Black");
            this.cbTheme.Items.Add("Office Blue");
            this.cbTheme.Items.Add("Office Silver");
            this.cbTheme.Items.Add("XP Homestead");
            this.cbTheme.Items.Add("XP Metallic");
            this.cbTheme.Items.Add("XP Normal");
            this.cbTheme.Items.Add("BlackMamba");
            this.cbTheme.Items.Add("Custom");

            this.cbTheme.SelectedIndex = 0;
            
            // Only the eight built-in themes are offered for the picker; its handler has no cases
            // for the custom names.
            this.cbDateTheme.Items.Add("Aero Normal");
            this.cbDateTheme.Items.Add("Generic");
            this.cbDateTheme.Items.Add("Office Black");
            this.cbDateTheme.Items.Add("Office Blue");
            this.cbDateTheme.Items.Add("Office Silver");
            this.cbDateTheme.Items.Add("XP Homestead");
            this.cbDateTheme.Items.Add("XP Metallic");
            this.cbDateTheme.Items.Add("XP Normal");
            
            this.cbDateTheme.SelectedIndex = 0;

            // The trailing numbers record each entry's index, which the SelectedIndex assignment
            // below relies on.
            this.cbDateFormat.Items.Add("MMMM dd yyyy");   //0
            this.cbDateFormat.Items.Add("MMM dd yyyy");    //1
            this.cbDateFormat.Items.Add("M dd yyyy");      //2
            this.cbDateFormat.Items.Add("M d yyyy");       //3
            this.cbDateFormat.Items.Add("M d yy");         //4
            this.cbDateFormat.Items.Add("yy MM dd");       //5
            this.cbDateFormat.Items.Add("yyyy MM dd");     //6
            this.cbDateFormat.Items.Add("dd MMM yy");      //7
            this.cbDateFormat.Items.Add("dd MMM yyyy");    //8
     
            // Index 1 is "MMM dd yyyy", which the format handler maps to
            // DateFormatType.MMM_dd_yyyy.
            this.cbDateFormat.SelectedIndex = 1;

            this.cbDateButton.Items.Add("Image");
            this.cbDateButton.Items.Add("Brush");

            // Index 1 is "Brush", so the picker starts with ButtonType.Brush.
            this.cbDateButton.SelectedIndex = 1;

            this.cbPlacement.Items.Add("Left");
            this.cbPlacement.Items.Add("Right");

            // Index 0 is "Left", giving PlacementType.Left at startup.
            this.cbPlacement.SelectedIndex = 0;
            
        }

        /********************************************************************/
        private void chkFooter_Clicked(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;

            // Skips the update while Cld is not assigned.
            if (Cld != null)
            {
                // IsChecked is a nullable bool; comparing with true sends both false and the
                // indeterminate null state to the Collapsed branch.
                if (chk.IsChecked == true)
                {
                    Cld.FooterVisibility = Visibility.Visible;
                }

                else
                {
                    Cld.FooterVisibility = Visibility.Collapsed;
                }
            }
        }

        /********************************************************************/
        private void chkWeek_Click(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;

            if (Cld != null)
            {
                // Same nullable test as the footer handler: only a definite true shows the week
                // column.
                if (chk.IsChecked == true)
                {
                    Cld.WeekColumnVisibility = Visibility.Visible;
                }

                else
                {
                    Cld.WeekColumnVisibility = Visibility.Collapsed;
                }
            }
        }

        /********************************************************************/
        private void cbSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each branch matches one of the three strings added in the constructor; any other
            // text leaves SelectionMode unchanged.
            if (cbSelection.SelectedItem.ToString() == "Single")
            {
                Cld.SelectionMode = SelectionType.Single;
            }

            else if (cbSelection.SelectedItem.ToString() == "Multiple")
            {
                Cld.SelectionMode = SelectionType.Multiple;
            }

            else if (cbSelection.SelectedItem.ToString() == "Week")
            {
                Cld.SelectionMode = SelectionType.Week;
            }
        }

        /********************************************************************/
        private void cbTheme_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a bubbling routed event; marking it handled stops it reaching
            // handlers on ancestor elements.
            e.Handled = true;

            // Cld.Theme takes a string; for the built-in themes it is the enum member name, e.g.
            // Themes.Aero_Normal.ToString() gives "Aero_Normal".
            switch (cbTheme.SelectedItem.ToString())
            {
                case "Generic":
                    Cld.Theme = Themes.Generic.ToString();
                    break;

                case "Aero Normal":
                    Cld.Theme = Themes.Aero_Normal.ToString();
                    break;

                case "XP Homestead":
                    Cld.Theme = Themes.XP_HomeStead.ToString();
                    break;
  
                case "XP Metallic":
                    Cld.Theme = Themes.XP_Metallic.ToString();
                    break;

                case "XP Normal":
                    Cld.Theme = Themes.XP_Normal.ToString();
                    break;

                case "Office Black":
                    Cld.Theme = Themes.Office_2007_Black.ToString();
                    break;

                case "Office Blue":
                    Cld.Theme = Themes.Office_2007_Blue.ToString();
                    break;

                case "Office Silver":
                    Cld.Theme = Themes.Office_2007_Silver.ToString();

                    break;

                // Custom themes are set by their registered ThemePath.Name rather than an enum
                // value.
                case "Custom":
                    Cld.Theme = this.CustomTheme.Name;
                    break;

                case "BlackMamba":
                    Cld.Theme = this.BlackMamba.Name;
                    break;

                // Any unmatched text falls back to the Aero Normal theme.
                default:
                    Cld.Theme = Themes.Aero_Normal.ToString();
                    break;
            }
        }

        /********************************************************************/
        private void cbDateTheme_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            e.Handled = true;

            // Same text-to-enum mapping as cbTheme, but applied to Dpk.CalendarTheme; with no
            // custom cases, unknown text falls to the Aero Normal default.
            switch (cbDateTheme.SelectedItem.ToString())
            {
                case "Generic":
                    Dpk.CalendarTheme = Themes.Generic.ToString();
                    break;

                case "Aero Normal":
                    Dpk.CalendarTheme = Themes.Aero_Normal.ToString();
                    break;

                case "XP Homestead":
                    Dpk.CalendarTheme = Themes.XP_HomeStead.ToString();
                    break;

                case "XP Metallic":
                    Dpk.CalendarTheme = Themes.XP_Metallic.ToString();
                    break;

                case "XP Normal":
                    Dpk.CalendarTheme = Themes.XP_Normal.ToString();
                    break;

                case "Office Black":
                    Dpk.CalendarTheme = Themes.Office_2007_Black.ToString();
                    break;

                case "Office Blue":
                    Dpk.CalendarTheme = Themes.Office_2007_Blue.ToString();
                    break;

                case "Office Silver":
                    Dpk.CalendarTheme = Themes.Office_2007_Silver.ToString();
                    break;

                default:
                    Dpk.CalendarTheme = Themes.Aero_Normal.ToString();
                    break;
            }
        }

        /********************************************************************/
        private void cbDateButton_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            e.Handled = true;

            // Only the two strings added in the constructor are handled; other text leaves
            // ButtonStyle as it was.
            switch (cbDateButton.SelectedItem.ToString())
            {
                case "Image":
                    Dpk.ButtonStyle = ButtonType.Image;
                    break;

                case "Brush":
                    Dpk.ButtonStyle = ButtonType.Brush;
                    break;
            }
        }

        /********************************************************************/
        private void chkDateFooter_Click(object sender, RoutedEventArgs e)
        {
            // Reads the check box field directly rather than casting sender; a null IsChecked
            // collapses the footer.
            if (chkDateFooter.IsChecked == true)
            {
                Dpk.FooterVisibility = Visibility.Visible;
            }

            else
            {
                Dpk.FooterVisibility = Visibility.Collapsed;
            }
        }

        /********************************************************************/
        private void chkDateWeek_Click(object sender, RoutedEventArgs e)
        {
            if (chkDateWeek.IsChecked == true)
            {
                Dpk.WeekColumnVisibility = Visibility.Visible;
            }

            else
            {
                Dpk.WeekColumnVisibility = Visibility.Collapsed;
            }
        }

        /********************************************************************/
        private void cbDateFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Unlike the other combo handlers, this one does not set e.Handled. Each label maps to
            // the enum member whose name replaces the spaces with underscores, e.g. "dd MMM yy"
            // becomes DateFormatType.dd_MMM_yy.
            switch (cbDateFormat.SelectedItem.ToString())
            {
                case "dd MMM yy":
                    Dpk.DateFormat = DateFormatType.dd_MMM_yy;
                    break;

                case "dd MMM yyyy":
                    Dpk.DateFormat = DateFormatType.dd_MMM_yyyy;
                    break;

                case "M dd yyyy":
                    Dpk.DateFormat = DateFormatType.M_dd_yyyy;
                    break;

                case "M d yy":
                    Dpk.DateFormat = DateFormatType.M_d_yy;
                    break;

                case "M d yyyy":
                    Dpk.DateFormat = DateFormatType.M_d_yyyy;
                    break;

                case "MMM dd yyyy":
                    Dpk.DateFormat = DateFormatType.MMM_dd_yyyy;
                    break;

                case "MMMM dd yyyy":
                    Dpk.DateFormat = DateFormatType.MMMM_dd_yyyy;
                    break;

                case "yy MM dd":
                    Dpk.DateFormat = DateFormatType.yy_MM_dd;
                    break;

                case "yyyy MM dd":
                    Dpk.DateFormat = DateFormatType.yyyy_MM_dd;
                    break;
            }
        }

        /********************************************************************/
        private void cbPlacement_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            e.Handled = true;

            // Two placements only; unmatched text leaves CalendarPlacement unchanged.
            switch (cbPlacement.SelectedItem.ToString())
            {
                case "Left":
                    Dpk.CalendarPlacement = PlacementType.Left;
                    break;

                case "Right":
                    Dpk.CalendarPlacement = PlacementType.Right;
                    break;
            }
        }

        /********************************************************************/
        private void Cld_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Shows the last changed property name; for a property named FooterVisibility the text
            // reads "Property Changed: FooterVisibility".
            if (stbText != null)
            {
                stbText.Text = "Property Changed: " + e.PropertyName;
            }
        }
        
        /********************************************************************/
        private void Cld_SelectedDateChanged(object sender, SelectedDateChangedEventArgs e)
        {
            // A single-date change replaces the list contents with just the new date.
            if (lstCalendar != null)
            {
                lstCalendar.Items.Clear();
                lstCalendar.Items.Add(e.NewDate);
            }
        }

        /********************************************************************/
        private void Cld_SelectedDatesChanged(object sender, SelectedDatesChangedEventArgs e)
        {
            if (lstCalendar != null)
            {
                // The list is cleared before refilling, so it mirrors only the current selection;
                // an empty NewDates leaves it empty.
                lstCalendar.Items.Clear();

                if (e.NewDates.Count > 0)
                {
                    foreach (DateTime dt in e.NewDates)
                    {
                        lstCalendar.Items.Add(dt);
                    }
                }
            }
        }

        /********************************************************************/
        private void lstCalendar_Drop(object sender, DragEventArgs e)
        {
            // Only data stored under the "DateTime" format is accepted; the date is appended
            // without clearing, so dropped dates accumulate until the next selection event clears
            // the list.
            if (e.Data.GetDataPresent("DateTime"))
            {
                DateTime date = (DateTime)e.Data.GetData("DateTime");
                ListBox listBox = sender as ListBox;
                listBox.Items.Add(date);
            }
        }

        /********************************************************************/
        private void lstCalendar_DragEnter(object sender, DragEventArgs e)
        {
            // Refuses the drop when the data carries a "data" format or the event was raised on
            // the list box itself rather than on a child; otherwise Effects stays as the drag
            // source set it.
            if ((e.Data.GetDataPresent("data")) || sender == e.Source)
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /********************************************************************/
    }//eoc
}
