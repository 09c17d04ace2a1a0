/*
 * Edits a chart's axis settings in a dialog without changing them until the user confirms. The
 * constructor copies the passed AxisSettings into a private working object and loads its values
 * into the controls. Each control's change handler then writes straight into that copy. OK copies
 * the fields back onto the object that was passed in and closes the window, while Cancel only
 * closes it, leaving that object unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using MindFusion.Charting.Wpf;

namespace Demo
{
	public partial class AxisSettingsWindow : Window
	{
		public AxisSettingsWindow(AxisSettings set)
		{
			InitializeComponent();

			this.GetSettings(set);
		}

		private void GetSettings(AxisSettings original)
		{
			this.originalSettings = original;
			// The working copy must exist before the controls are filled below, because setting
			// their Text and Value raises the change handlers, which write into settings.
			this.settings = new AxisSettings();

			settings.MinValue = originalSettings.MinValue;
			settings.MaxValue = originalSettings.MaxValue;
			settings.Interval = originalSettings.Interval;
			settings.LabelType = originalSettings.LabelType;
			settings.LabelRotationAngle = originalSettings.LabelRotationAngle;
			settings.Title = originalSettings.Title;
			settings.TitleRotationAngle = originalSettings.TitleRotationAngle;

			minValueBox.Text = settings.MinValue.ToString();
			maxValueBox.Text = settings.MaxValue.ToString();
			intervalBox.Text = settings.Interval.ToString();

			// Each label type maps to a fixed list position, 0 for Auto through 4 for Time.
			// labelTypeBox_SelectionChanged uses the same mapping in reverse, so the two must
			// change together.
			if (settings.LabelType == LabelType.Auto)
				labelTypeBox.SelectedIndex = 0;
			
			if (settings.LabelType == LabelType.Axis)
				labelTypeBox.SelectedIndex = 1;

			if (settings.LabelType == LabelType.Custom)
				labelTypeBox.SelectedIndex = 2;

			if (settings.LabelType == LabelType.Progression)
				labelTypeBox.SelectedIndex = 3;

			if (settings.LabelType == LabelType.Time)
				labelTypeBox.SelectedIndex = 4;

			labelRotationSlider.Value = settings.LabelRotationAngle;
			titleBox.Text = settings.Title;
			titleRotationSlider.Value = settings.TitleRotationAngle;
		}

		private void SetSettings()
		{
			// Only the seven copied properties are written back, so the caller's object sees the
			// edits while its other properties stay as they were.
			originalSettings.MinValue = settings.MinValue;
			originalSettings.MaxValue = settings.MaxValue;
			originalSettings.Interval = settings.Interval;
			originalSettings.LabelType = settings.LabelType;
			originalSettings.LabelRotationAngle = settings.LabelRotationAngle;
			originalSettings.Title = settings.Title;
			originalSettings.TitleRotationAngle = settings.TitleRotationAngle;
		}

		/// <summary>
		/// Exposes the working copy, not the caller's object; replacing it means the next OK copies
		/// from the new object.
		/// </summary>
		public AxisSettings Settings
		{
			get { return settings; }
			set { settings = value; }
		}

		private void SetTextBox(TextBox box)
		{
			String text = box.Text;
			bool invalid = false;

			for (int i = 0; i < text.Length; i++)
			{
				// Any character that is not a digit, other than a leading minus, rejects the whole
				// text; "12" and "-12" are accepted, while "1.5" restores the last stored value.
				if (!char.IsDigit(text[i]) && !(i == 0 && text[i] == '-'))
				{
					invalid = true;
					break;
				}
			}

			// Restoring the stored text raises TextChanged again, and that second pass parses the
			// now-valid text back into the same value.
			if (invalid)
			{
				// The box is identified by its Name, so these strings must match the control
				// names.
				if (box.Name == "minValueBox")
					box.Text = settings.MinValue.ToString();

				if (box.Name == "maxValueBox")
					box.Text = settings.MaxValue.ToString();

				if (box.Name == "intervalBox")
					box.Text = settings.Interval.ToString();
			}
			else if (box.Text != "" && box.Text != "-")
			{
				if (box.Name == "minValueBox")
					settings.MinValue = double.Parse(box.Text);

				if (box.Name == "maxValueBox")
					settings.MaxValue = double.Parse(box.Text);

				if (box.Name == "intervalBox")
					settings.Interval = double.Parse(box.Text);
			}
		}
	
		private void OnMinValueTextChanged(object sender, TextChangedEventArgs e)
		{
			SetTextBox(sender as TextBox);
		}

		private void OnMaxValueTextChanged(object sender, TextChangedEventArgs e)
		{
			SetTextBox(sender as TextBox);
		}

		private void OnIntervalTextChanged(object sender, TextChangedEventArgs e)
		{
			SetTextBox(sender as TextBox);
		}

		private void OnButtonOkClick(object sender, RoutedEventArgs e)
		{
			SetSettings();

			this.Close();
		}

		private void OnButtonCancelClick(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void labelRotationSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			settings.LabelRotationAngle = labelRotationSlider.Value;
		}

		private void titleRotationSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			settings.TitleRotationAngle = titleRotationSlider.Value;
		}

		private void titleBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			settings.Title = titleBox.Text;
		}

		private void labelTypeBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (labelTypeBox.SelectedIndex == 0) settings.LabelType = LabelType.Auto;
			if (labelTypeBox.SelectedIndex == 1) settings.LabelType = LabelType.Axis;
			if (labelTypeBox.SelectedIndex == 2) settings.LabelType = LabelType.Custom;
			if (labelTypeBox.SelectedIndex == 3) settings.LabelType = LabelType.Progression;
			if (labelTypeBox.SelectedIndex == 4) settings.LabelType = LabelType.Time;
		}

		private AxisSettings settings;
		private AxisSettings originalSettings;
	}

}
