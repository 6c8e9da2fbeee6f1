/*
 * Keeps one selected date, shows it in the text box in the DateFormatType pattern, and lets the
 * user change it by typing or through the popup calendar. The setters of the picker's own
 * properties call OnPropertyChanged, which runs Update to rewrite the text and the visibility and
 * enabling of the parts before raising PropertyChanged. Typed text is read back on Enter or on
 * focus loss, and the calendar's single-date event sets the date and closes the popup.
 * CalendarTheme, FooterVisibility and WeekColumnVisibility only pass through to the calendar and
 * raise nothing here.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using vhCalendar;

namespace vhDatePicker
{
    /// <summary>
    /// A date's text box with a button that opens a vhCalendar.Calendar in a popup
    /// </summary>
    public partial class DatePicker : UserControl, INotifyPropertyChanged
    {
        /********************************************************************/
        private DateTime selectedDate = DateTime.Today;
        private DateFormatType dateFormat = DateFormatType.MMM_dd_yyyy;
        private ButtonType buttonStyle;
        private PlacementType calendarPlacement;
        private bool isCheckable;

        public event PropertyChangedEventHandler PropertyChanged;

        /********************************************************************/
        public DatePicker()
        {
            this.InitializeComponent();
            // WPF calls PlaceCalendar only when the popup's Placement is Custom.
            this.popCalendar.CustomPopupPlacementCallback = this.PlaceCalendar;
            // Fills the text with today's date in the default format before any setter runs.
            this.Update();
        }

        /********************************************************************/
        public DateTime SelectedDate
        {
            get { return this.selectedDate; }
            set { this.selectedDate = value; this.OnPropertyChanged("SelectedDate"); }
        }

        public DateFormatType DateFormat
        {
            get { return this.dateFormat; }
            set { this.dateFormat = value; this.OnPropertyChanged("DateFormat"); }
        }

        public ButtonType ButtonStyle
        {
            get { return this.buttonStyle; }
            set { this.buttonStyle = value; this.OnPropertyChanged("ButtonStyle"); }
        }

        public PlacementType CalendarPlacement
        {
            get { return this.calendarPlacement; }
            set { this.calendarPlacement = value; this.OnPropertyChanged("CalendarPlacement"); }
        }

        public bool IsCheckable
        {
            get { return this.isCheckable; }
            set { this.isCheckable = value; this.OnPropertyChanged("IsCheckable"); }
        }

        public bool IsChecked
        {
            // An indeterminate check box counts as unchecked.
            get { return this.chkDate.IsChecked == true; }
            set { this.chkDate.IsChecked = value; this.OnPropertyChanged("IsChecked"); }
        }

        public bool IsReadOnly
        {
            get { return this.txtDate.IsReadOnly; }
            set { this.txtDate.IsReadOnly = value; this.OnPropertyChanged("IsReadOnly"); }
        }

        public string CalendarTheme
        {
            get { return this.cldPopup.Theme; }
            // Passes straight to the calendar, which raises its own PropertyChanged while the
            // picker raises none.
            set { this.cldPopup.Theme = value; }
        }

        public Visibility FooterVisibility
        {
            get { return this.cldPopup.FooterVisibility; }
            set { this.cldPopup.FooterVisibility = value; }
        }

        public Visibility WeekColumnVisibility
        {
            get { return this.cldPopup.WeekColumnVisibility; }
            set { this.cldPopup.WeekColumnVisibility = value; }
        }

        /********************************************************************/
        private void OnPropertyChanged(string name)
        {
            this.Update();

            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /********************************************************************/
        private void Update()
        {
            this.txtDate.Text = DateFormatHelper.Format(this.selectedDate, this.dateFormat);
            this.imgCalendar.Visibility = this.buttonStyle == ButtonType.Image ? Visibility.Visible : Visibility.Collapsed;
            this.rctCalendar.Visibility = this.buttonStyle == ButtonType.Brush ? Visibility.Visible : Visibility.Collapsed;
            this.chkDate.Visibility = this.isCheckable ? Visibility.Visible : Visibility.Collapsed;
            // When checkable, typing and the calendar button work only while checked, and when not
            // checkable they always work.
            this.txtDate.IsEnabled = this.btnCalendar.IsEnabled = !this.isCheckable || this.IsChecked;
        }

        /********************************************************************/
        private CustomPopupPlacement[] PlaceCalendar(Size popupSize, Size targetSize, Point offset)
        {
            // Left puts the popup's left edge at the target's, and Right lines up the right edges,
            // so a target 120 wide with a popup 200 wide gives -80. A y of targetSize.Height
            // places the popup below the target.
            double left = this.calendarPlacement == PlacementType.Left ? 0 : targetSize.Width - popupSize.Width;
            return new CustomPopupPlacement[] { new CustomPopupPlacement(new Point(left, targetSize.Height), PopupPrimaryAxis.Horizontal) };
        }

        /********************************************************************/
        private void ReadText()
        {
            DateTime date;

            // Text equal to the current date's text skips parsing, and text that fails to parse
            // falls to Update, which puts the current date's text back, so bad input is discarded.
            if (this.txtDate.Text != DateFormatHelper.Format(this.selectedDate, this.dateFormat)
                && DateFormatHelper.TryParse(this.txtDate.Text, this.dateFormat, out date))
            {
                this.SelectedDate = date;
            }

            else
            {
                this.Update();
            }
        }

        /********************************************************************/
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                this.ReadText();
            }
        }

        /********************************************************************/
        private void txtDate_LostFocus(object sender, RoutedEventArgs e)
        {
            this.ReadText();
        }

        /********************************************************************/
        private void chkDate_Click(object sender, RoutedEventArgs e)
        {
            // The check box has already toggled, so this only runs Update to enable or disable the
            // text and button and notifies IsChecked.
            this.OnPropertyChanged("IsChecked");
        }

        /********************************************************************/
        private void btnCalendar_Click(object sender, RoutedEventArgs e)
        {
            // Shows the month of the current date each time the popup opens.
            this.cldPopup.DisplayDate = this.selectedDate;
            this.popCalendar.IsOpen = true;
        }

        /********************************************************************/
        private void cldPopup_SelectedDateChanged(object sender, SelectedDateChangedEventArgs e)
        {
            // Calendar raises SelectedDateChanged only in Single mode, so other modes leave the
            // popup open.
            this.SelectedDate = e.NewDate;
            this.popCalendar.IsOpen = false;
        }
    }//eoc
}
