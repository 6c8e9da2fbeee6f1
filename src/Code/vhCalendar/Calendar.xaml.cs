/*
 * Builds a month grid in code from seven day-name headers, 42 day buttons and six week labels, and
 * redraws them from displayDate, selection and the flag fields. The setters call
 * OnPropertyChanged, which runs Refresh before raising PropertyChanged, so a property change
 * redraws the whole page. A day click replaces selection through DateHelper.Select, redraws, and
 * raises SelectedDateChanged in Single mode or SelectedDatesChanged otherwise. Dragging a day past
 * the system drag distance hands its date to WPF drag and drop. Themes are resource dictionary
 * paths registered by owner type and name, and the Theme setter swaps them in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace vhCalendar
{
    /// <summary>
    /// Month calendar: a page of 42 days with selection, week numbers, themes and dragging
    /// </summary>
    public partial class Calendar : UserControl, INotifyPropertyChanged
    {
        /********************************************************************/
        private Dictionary<string, string> themes = new Dictionary<string, string>();
        /// <summary>
        /// Replaced by a new list on each click and each SelectionMode change instead of being
        /// changed in place, and Refresh reads it to colour selected days.
        /// </summary>
        private List<DateTime> selection = new List<DateTime>();
        /// <summary>
        /// Only its year and month choose the page, and Refresh dims days whose Month differs from
        /// it.
        /// </summary>
        private DateTime displayDate = DateTime.Today;
        private SelectionType selectionMode;
        private string theme;
        private bool showDaysOfAllMonths, isTodayHighlighted, isAnimated, allowDrag, adornDrag;
        /// <summary>
        /// Pointer position at the last left press on a day, relative to the calendar, from which
        /// Day_MouseMove measures movement.
        /// </summary>
        private Point dragStart;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<SelectedDateChangedEventArgs> SelectedDateChanged;
        public event EventHandler<SelectedDatesChangedEventArgs> SelectedDatesChanged;

        /********************************************************************/
        public Calendar()
        {
            this.InitializeComponent();

            DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
            // This empty first child of grdWeeks is why Refresh finds the six week labels at row +
            // 1, and changing the child order here breaks that offset.
            this.grdWeeks.Children.Add(new TextBlock());

            for (int i = 0; i < 7; i++)
            {
                TextBlock name = new TextBlock();
                // ShortestDayNames is indexed from Sunday, so adding FirstDayOfWeek rotates the
                // headers to match GetMonthPage: with Monday first, i = 0 reads index 1 and i = 6
                // reads index 0.
                name.Text = info.ShortestDayNames[((int)info.FirstDayOfWeek + i) % 7];
                name.HorizontalAlignment = HorizontalAlignment.Center;
                this.grdDays.Children.Add(name);
            }

            // Six rows of seven match GetMonthPage's 42 days, and Refresh reaches these buttons as
            // grdDays children 7 to 48, after the seven headers.
            for (int i = 0; i < 42; i++)
            {
                Button day = new Button();
                day.BorderThickness = new Thickness(2);
                // A resource reference instead of a fixed brush, so the colour follows each theme
                // swap.
                day.SetResourceReference(Control.ForegroundProperty, "TextBrush");
                day.Click += this.Day_Click;
                day.PreviewMouseLeftButtonDown += this.Day_PreviewMouseLeftButtonDown;
                day.MouseMove += this.Day_MouseMove;
                this.grdDays.Children.Add(day);
            }

            for (int i = 0; i < 6; i++)
            {
                TextBlock week = new TextBlock();
                week.HorizontalAlignment = HorizontalAlignment.Center;
                week.VerticalAlignment = VerticalAlignment.Center;
                this.grdWeeks.Children.Add(week);
            }

            foreach (Themes value in Enum.GetValues(typeof(Themes)))
            {
                // Each built-in theme is keyed as vhCalendar.Calendar plus its name, for example
                // vhCalendar.Calendar.Aero_Normal, with a component path in the vhCalendar
                // assembly.
                this.RegisterTheme(new ThemePath(value.ToString(), "/vhCalendar;component/Themes/" + value + ".xaml"), typeof(Calendar));
            }

            // Set once here, since Refresh never rewrites the footer.
            this.txtFooter.Text = "Today: " + DateTime.Today.ToLongDateString();
            // Must come after the buttons exist, because the setter runs Refresh, which fills the
            // first page.
            this.Theme = Themes.Aero_Normal.ToString();
        }

        /********************************************************************/
        public string Theme
        {
            get { return this.theme; }
            set
            {
                string path;

                // Names not registered under Calendar's type are ignored, leaving the theme, the
                // resources and the event untouched.
                if (this.themes.TryGetValue(typeof(Calendar).FullName + "." + value, out path))
                {
                    // Cleared first so only the chosen theme's dictionary is merged.
                    this.Resources.MergedDictionaries.Clear();
                    this.Resources.MergedDictionaries.Add((ResourceDictionary)Application.LoadComponent(new Uri(path, UriKind.Relative)));
                    this.theme = value;
                    this.OnPropertyChanged("Theme");
                }
            }
        }

        public Visibility FooterVisibility
        {
            get { return this.txtFooter.Visibility; }
            set { this.txtFooter.Visibility = value; this.OnPropertyChanged("FooterVisibility"); }
        }

        public Visibility WeekColumnVisibility
        {
            get { return this.grdWeeks.Visibility; }
            set { this.grdWeeks.Visibility = value; this.OnPropertyChanged("WeekColumnVisibility"); }
        }

        public SelectionType SelectionMode
        {
            get { return this.selectionMode; }
            // Changing the mode empties the selection without raising SelectedDatesChanged.
            set { this.selectionMode = value; this.selection = new List<DateTime>(); this.OnPropertyChanged("SelectionMode"); }
        }

        public DateTime DisplayDate
        {
            get { return this.displayDate; }
            set
            {
                this.displayDate = value;

                if (this.isAnimated)
                {
                    // Fades the day grid in over 300 ms, while OnPropertyChanged below redraws the
                    // new month in the same call.
                    this.grdDays.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(0, 1, TimeSpan.FromMilliseconds(300)));
                }

                this.OnPropertyChanged("DisplayDate");
            }
        }

        public bool ShowDaysOfAllMonths
        {
            get { return this.showDaysOfAllMonths; }
            set { this.showDaysOfAllMonths = value; this.OnPropertyChanged("ShowDaysOfAllMonths"); }
        }

        public bool IsTodayHighlighted
        {
            get { return this.isTodayHighlighted; }
            set { this.isTodayHighlighted = value; this.OnPropertyChanged("IsTodayHighlighted"); }
        }

        public bool IsAnimated
        {
            get { return this.isAnimated; }
            set { this.isAnimated = value; this.OnPropertyChanged("IsAnimated"); }
        }

        public bool AllowDrag
        {
            get { return this.allowDrag; }
            set { this.allowDrag = value; this.OnPropertyChanged("AllowDrag"); }
        }

        public bool AdornDrag
        {
            get { return this.adornDrag; }
            set { this.adornDrag = value; this.OnPropertyChanged("AdornDrag"); }
        }

        /********************************************************************/
        public void RegisterTheme(ThemePath theme, Type ownerType)
        {
            // Uses the same key scheme as the Theme setter, and registering a name again replaces
            // its path.
            this.themes[ownerType.FullName + "." + theme.Name] = theme.DictionaryPath;
        }

        /********************************************************************/
        private void OnPropertyChanged(string name)
        {
            // Redraws before notifying so listeners see the updated page, even for properties the
            // page doesn't show.
            this.Refresh();

            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /********************************************************************/
        private void Refresh()
        {
            DateTime[] page = DateHelper.GetMonthPage(this.displayDate);
            this.txtTitle.Text = this.displayDate.ToString("MMMM yyyy");

            for (int i = 0; i < page.Length; i++)
            {
                Button day = (Button)this.grdDays.Children[i + 7];
                // A page spans at most three months, so comparing Month alone tells the shown
                // month from its neighbours.
                bool inMonth = page[i].Month == this.displayDate.Month;
                day.Content = page[i].Day;
                day.Tag = page[i];
                day.Opacity = inMonth ? 1 : 0.5;
                // Hidden keeps the button's layout space, unlike Collapsed.
                day.Visibility = inMonth || this.showDaysOfAllMonths ? Visibility.Visible : Visibility.Hidden;
                // Page dates and selection entries are all at midnight, so Contains matches by
                // day.
                day.SetResourceReference(Control.BackgroundProperty, this.selection.Contains(page[i]) ? "SelectedBrush" : "BackgroundBrush");
                day.SetResourceReference(Control.BorderBrushProperty, this.isTodayHighlighted && page[i] == DateTime.Today ? "TodayBrush" : "BackgroundBrush");
            }

            // Each label comes from its row's first day at index row * 7 (35 for the last row),
            // and GetWeekNumber moves to the row's last day itself.
            for (int row = 0; row < 6; row++)
            {
                ((TextBlock)this.grdWeeks.Children[row + 1]).Text = DateHelper.GetWeekNumber(page[row * 7]).ToString();
            }
        }

        /********************************************************************/
        private void btnPrevious_Click(object sender, RoutedEventArgs e)
        {
            // AddMonths clamps the day, for example 31 March to 28 or 29 February, and only the
            // month matters for the page.
            this.DisplayDate = this.displayDate.AddMonths(-1);
        }

        /********************************************************************/
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            this.DisplayDate = this.displayDate.AddMonths(1);
        }

        /********************************************************************/
        private void Day_Click(object sender, RoutedEventArgs e)
        {
            DateTime date = (DateTime)((Button)sender).Tag;
            // Select returns a new list, and redrawing before the events lets handlers see the
            // updated page.
            this.selection = DateHelper.Select(this.selection, date, this.selectionMode);
            this.Refresh();

            // Single mode reports only the clicked date, while Multiple and Week report the whole
            // new list, which in Multiple may no longer hold the date if this click removed it.
            if (this.selectionMode == SelectionType.Single)
            {
                if (this.SelectedDateChanged != null)
                {
                    this.SelectedDateChanged(this, new SelectedDateChangedEventArgs { NewDate = date });
                }
            }

            else if (this.SelectedDatesChanged != null)
            {
                this.SelectedDatesChanged(this, new SelectedDatesChangedEventArgs { NewDates = this.selection });
            }
        }

        /********************************************************************/
        private void Day_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A preview event, so the start point is taken before the button handles the press.
            this.dragStart = e.GetPosition(this);
        }

        /********************************************************************/
        private void Day_MouseMove(object sender, MouseEventArgs e)
        {
            Vector moved = e.GetPosition(this) - this.dragStart;

            // A drag starts only with AllowDrag on, the left button held and movement past the
            // system minimum on either axis.
            if (this.allowDrag && e.LeftButton == MouseButtonState.Pressed
                && (Math.Abs(moved.X) > SystemParameters.MinimumHorizontalDragDistance
                || Math.Abs(moved.Y) > SystemParameters.MinimumVerticalDragDistance))
            {
                Button day = (Button)sender;
                // No adorner layer is used unless AdornDrag is set, and GetAdornerLayer can also
                // return null.
                AdornerLayer layer = this.adornDrag ? AdornerLayer.GetAdornerLayer(day) : null;
                DragAdorner adorner = new DragAdorner(day);

                if (layer != null)
                {
                    layer.Add(adorner);
                }

                // DoDragDrop blocks until the drop ends, so the frame is removed right after, and
                // the data is the day's DateTime under the format name DateTime.
                DragDrop.DoDragDrop(day, new DataObject("DateTime", day.Tag), DragDropEffects.Copy);

                if (layer != null)
                {
                    layer.Remove(adorner);
                }
            }
        }
    }//eoc
}
