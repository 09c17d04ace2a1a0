/*
 * Lets the user tune a MindFusion WPF radar chart through sliders, combo boxes, buttons and check
 * boxes. Each handler writes one property of the chart or of its first series, then calls
 * UpdateChart to redraw. Handlers that change a value shown in a text readout also call
 * SetValueBoxes to refresh the readouts. UpdateSliders copies chart values into the sliders while
 * the dontUpdate flag is set, so those writes do not feed back into the chart. Some handlers write
 * double.NaN into chart properties or angles, and UpdateSliders leaves a slider where it is when
 * its property is NaN.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using MindFusion.Charting.Wpf;
using System.Windows.Media.Effects;

namespace RadarChart
{
    public partial class Window1 : Window
    {
        /// <summary>
        /// Set only while UpdateSliders runs. Assigning Slider.Value raises ValueChanged, and
        /// without this flag OnSliderValueChanged would pass the value back through OnSliderChange.
        /// That would truncate some values to int, write them back to the chart, and redraw once
        /// for every slider.
        /// </summary>
        bool dontUpdate;
		
        public Window1()
        {
            // The handlers check radarChart for null because control events can be raised while
            // InitializeComponent is still building the window.
            InitializeComponent();

            // The first series is the only one this window edits, and every handler looks it up
            // again through Series[0].
            RadarSeries series = radarChart.Series[0] as RadarSeries;
            // Five angle slots, one for each label. SetValueBoxes reads indices 0 to 4 whenever
            // Angles is not null, so the array must keep at least five entries.
            series.Angles = new double[] { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN };
            series.Labels = new string[] { "Data 1", "Data 2", "Data 3", "Data 4", "Data 5" };
            series.LabelForeground = Brushes.White;
            series.LabelBackground = new SolidColorBrush(Color.FromArgb(255, 100, 100, 100));

            // Moves the sliders to the chart's starting values without triggering OnSliderChange.
            UpdateSliders();
        }
		
        /// <summary>
        /// Sets MinValue to NaN without moving MinRadiusSlider, so the readout shows the NaN symbol
        /// instead of a number.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            radarChart.MinValue = double.NaN;
			radarChart.UpdateChart();
            SetValueBoxes();
        }

        /// <summary>
        /// Does the same as the MinValue button, but for MaxValue.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            radarChart.MaxValue = double.NaN;
			radarChart.UpdateChart();
            SetValueBoxes();
        }

        /// <summary>
        /// Does the same again, but for AngleStep.
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            radarChart.AngleStep = double.NaN;
			radarChart.UpdateChart();
            SetValueBoxes();
        }

        ///////////////////////////////////////////////////////////
        //
        // Event handlers for the sliders.

        private void OnSliderChange(Slider slider)
        {
            // Looked up once and used by the blur, label offset and angle branches below.
            RadarSeries series = radarChart.Series[0] as RadarSeries;

            // Dispatches on the slider's XAML Name string. If a slider is renamed, it still
            // triggers a redraw but changes nothing.
            if (slider.Name == "RadiusLabelSlider")
            {
                radarChart.InnerLabelAngle = RadiusLabelSlider.Value;
            }
            else if (slider.Name == "StartAngleSlider")
            {
                radarChart.StartAngle = StartAngleSlider.Value;
            }
            else if (slider.Name == "MinRadiusSlider")
            {
                // The int cast truncates toward zero, so a slider value of 12.7 becomes a MinValue
                // of 12.
                radarChart.MinValue = (int)MinRadiusSlider.Value;
            }
            else if (slider.Name == "MaxRadiusSlider")
            {
                radarChart.MaxValue = (int)MaxRadiusSlider.Value;
            }
            else if (slider.Name == "IntervalSlider")
            {
                radarChart.Interval = (int)IntervalSlider.Value;
            }
            else if (slider.Name == "InnerLabelOffsetSlider")
            {
                radarChart.InnerLabelOffset = InnerLabelOffsetSlider.Value;
            }
            else if (slider.Name == "OuterLabelOffsetSlider")
            {
                radarChart.OuterLabelOffset = OuterLabelOffsetSlider.Value;
            }
            else if (slider.Name == "AngleStepSlider")
            {
                radarChart.AngleStep = (int)AngleStepSlider.Value;
            }
            else if (slider.Name == "BlurRadiusSlider")
            {
                // The radius is applied only when the blur entry (index 1) is selected. Each move
                // builds a new BlurEffect. Otherwise the slider value is read later, when
                // ComboBox_SelectionChanged_3 switches to blur.
                if(EffectBox.SelectedIndex == 1)
                    series.Effect = new BlurEffect() { RenderingBias = RenderingBias.Quality, Radius = BlurRadiusSlider.Value };
            }
            else if (slider.Name == "SeriesLabelOffset")
            {
                series.LabelOffset = (int)SeriesLabelOffset.Value;
            }

            // A separate chain that runs after the first one. A slider name can match only one
            // branch across both chains. The Count checks keep each index inside the array.
            if (series.Angles != null)
            {
                if (slider.Name == "Angle0Slider" && series.Angles.Count > 0)
                {
                    series.Angles[0] = (int)Angle0Slider.Value;
                }
                else if (slider.Name == "Angle1Slider" && series.Angles.Count > 1)
                {
                    series.Angles[1] = (int)Angle1Slider.Value;
                }
                else if (slider.Name == "Angle2Slider" && series.Angles.Count > 2)
                {
                    series.Angles[2] = (int)Angle2Slider.Value;
                }
                else if (slider.Name == "Angle3Slider" && series.Angles.Count > 3)
                {
                    series.Angles[3] = (int)Angle3Slider.Value;
                }
                else if (slider.Name == "Angle4Slider" && series.Angles.Count > 4)
                {
                    series.Angles[4] = (int)Angle4Slider.Value;
                }
            }

            // Runs for every slider change, even when the name matched no branch.
            radarChart.UpdateChart();
            SetValueBoxes();
        }

        private void UpdateSliders()
        {
            // Suppresses OnSliderChange while the slider values below are assigned.
            dontUpdate = true;

            // A NaN property is skipped, so the slider keeps its current position instead of being
            // set to NaN.
            if (!double.IsNaN(radarChart.InnerLabelAngle))
            {
                RadiusLabelSlider.Value = radarChart.InnerLabelAngle;
            }
            if (!double.IsNaN(radarChart.StartAngle))
            {
                StartAngleSlider.Value = radarChart.StartAngle;
            }
            if (!double.IsNaN(radarChart.MinValue))
            {
                MinRadiusSlider.Value = radarChart.MinValue;
            }
            if (!double.IsNaN(radarChart.MaxValue))
            {
                MaxRadiusSlider.Value = radarChart.MaxValue;
            }
            if (!double.IsNaN(radarChart.Interval))
            {
                IntervalSlider.Value = radarChart.Interval;
            }
            if (!double.IsNaN(radarChart.InnerLabelOffset))
            {
                InnerLabelOffsetSlider.Value = radarChart.InnerLabelOffset;
            }
            if (!double.IsNaN(radarChart.OuterLabelOffset))
            {
                OuterLabelOffsetSlider.Value = radarChart.OuterLabelOffset;
            }
            if (!double.IsNaN(radarChart.AngleStep))
            {
                AngleStepSlider.Value = radarChart.AngleStep;
            }

            // Called while the flag is still set. The readouts show the chart's actual values,
            // including any that were NaN and skipped.
            SetValueBoxes();
            dontUpdate = false;
        }

        /// <summary>
        /// The "0.00 %" format multiplies by 100, so an InnerLabelOffset of 0.125 shows as "12.50
        /// %".
        /// </summary>
        private void SetValueBoxes()
        {
            RadiusLabelsValue.Text = radarChart.InnerLabelAngle.ToString("0.0");
            StartAngleValue.Text = radarChart.StartAngle.ToString("0.0");
            MinRadiusValue.Text = radarChart.MinValue.ToString("0.0");
            MaxRadiusValue.Text = radarChart.MaxValue.ToString("0.0");
            IntervalValue.Text = radarChart.Interval.ToString("0.0");
            InnerLabelOffsetValue.Text = radarChart.InnerLabelOffset.ToString("0.00 %");
            OuterLabelOffsetValue.Text = radarChart.OuterLabelOffset.ToString("0.0");
            AngleStepValue.Text = radarChart.AngleStep.ToString("0");

            RadarSeries series = radarChart.Series[0] as RadarSeries;
            // Indices 0 to 4 are read without a Count check, which relies on the five-element
            // array set in the constructor and in the reset.
            if (series.Angles != null)
            {
                Angle0Value.Text = ((double)series.Angles[0]).ToString("0.0");
                Angle1Value.Text = ((double)series.Angles[1]).ToString("0.0");
                Angle2Value.Text = ((double)series.Angles[2]).ToString("0.0");
                Angle3Value.Text = ((double)series.Angles[3]).ToString("0.0");
                Angle4Value.Text = ((double)series.Angles[4]).ToString("0.0");
            }
            SeriesLabelOffsetValue.Text = series.LabelOffset.ToString("0.0");
        }
		
        /// <summary>
        /// Shared ValueChanged handler for all sliders. It is ignored before the chart exists and
        /// while UpdateSliders is running.
        /// </summary>
        private void OnSliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (radarChart == null)
                return;

            if (!dontUpdate) OnSliderChange(sender as Slider);
        }

        ///////////////////////////////////////////////////////////
        //
        // Other controls event handlers

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Maps index 0, 1 and 2 to below the inner axis, above it, or hidden. No readout shows
            // this value, so SetValueBoxes is not called.
            if (radarChart == null)
                return;

            ComboBox cb = sender as ComboBox;
            if (cb.SelectedIndex == 0)
            {
                radarChart.InnerLabelPosition = InnerLabelPosition.BelowInnerAxis;
            }
            if (cb.SelectedIndex == 1)
            {
                radarChart.InnerLabelPosition = InnerLabelPosition.AboveInnerAxis;
            }
            if (cb.SelectedIndex == 2)
            {
                radarChart.InnerLabelPosition = InnerLabelPosition.Hidden;
            }

			radarChart.UpdateChart();
        }

        /// <summary>
        /// Index 0 selects the mesh type and index 1 the pie type. Any other index leaves the type
        /// unchanged but still redraws.
        /// </summary>
        private void ComboBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (radarChart == null)
                return;

            ComboBox cb = sender as ComboBox;
            if (cb.SelectedIndex == 0)
            {
                radarChart.RadarType = RadarType.Mesh;
            }
            if (cb.SelectedIndex == 1)
            {
                radarChart.RadarType = RadarType.Pie;
            }

			radarChart.UpdateChart();
        }

        /// <summary>
        /// Index 0, 1 and 2 map to the area, line and surface styles of the first series.
        /// </summary>
        private void ComboBox_SelectionChanged_2(object sender, SelectionChangedEventArgs e)
        {
            if (radarChart == null)
                return;

            ComboBox cb = sender as ComboBox;

            if (cb.SelectedIndex == 0)
            {
                (radarChart.Series[0] as RadarSeries).RadarStyle = RadarStyle.Area;
            }
            if (cb.SelectedIndex == 1)
            {
                (radarChart.Series[0] as RadarSeries).RadarStyle = RadarStyle.Line;
            }
            if (cb.SelectedIndex == 2)
            {
                (radarChart.Series[0] as RadarSeries).RadarStyle = RadarStyle.Surface;
            }

			radarChart.UpdateChart();
        }

        private void ComboBox_SelectionChanged_3(object sender, SelectionChangedEventArgs e)
        {
            if (radarChart == null)
                return;

            ComboBox cb = sender as ComboBox;
            var series = radarChart.Series[0] as RadarSeries;

            if (cb.SelectedIndex == 0)
            {
                // A new drop shadow with a depth of 4 replaces whatever effect the series had.
                series.Effect = new DropShadowEffect() { ShadowDepth = 4.0 };
            }
            if (cb.SelectedIndex == 1)
            {
                // Reads the current BlurRadiusSlider value, so the blur matches the slider even if
                // it was moved while another effect was selected.
                series.Effect = new BlurEffect() { RenderingBias = RenderingBias.Quality, Radius = BlurRadiusSlider.Value };
            }
            if (cb.SelectedIndex == 2)
            {
                // Clears the effect from the series.
                series.Effect = null;
            }

			radarChart.UpdateChart();
        }

        /// <summary>
        /// Index 0 to 3 select data, series name, data in percents, or data with percents as the
        /// series label text.
        /// </summary>
        private void SeriesLabelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (radarChart == null)
                return;

            ComboBox cb = sender as ComboBox;
            var series = radarChart.Series[0] as RadarSeries;

            if (cb.SelectedIndex == 0)
            {
                series.LabelType = LabelType.Data;
            }
            if (cb.SelectedIndex == 1)
            {
                series.LabelType = LabelType.Series;
            }
            if (cb.SelectedIndex == 2)
            {
                series.LabelType = LabelType.DataInPercents;
            }
            if (cb.SelectedIndex == 3)
            {
                series.LabelType = LabelType.DataWithPercents;
            }

			radarChart.UpdateChart();
        }

        /// <summary>
        /// Shared by the buttons named a0 to a4. Each one sets its own angle to NaN. The matching
        /// angle slider is not moved, so its readout and position no longer agree.
        /// </summary>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            if (radarChart == null)
                return;

            Button btn = sender as Button;
            var series = radarChart.Series[0] as RadarSeries;
            
            if (btn.Name == "a0")
            {
                series.Angles[0] = double.NaN;
            }
            if (btn.Name == "a1")
            {
                series.Angles[1] = double.NaN;
            }
            if (btn.Name == "a2")
            {
                series.Angles[2] = double.NaN;
            }
            if (btn.Name == "a3")
            {
                series.Angles[3] = double.NaN;
            }
            if (btn.Name == "a4")
            {
                series.Angles[4] = double.NaN;
            }
			radarChart.UpdateChart();
            SetValueBoxes();
        }

        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            // must delete chart and make a new
            // and initialize it the same way as in the constructor
            MainGrid.Children.Remove(radarChart);
            // The replacement chart gets the same alignment, name and pixel snapping as the chart
            // it replaces. From here on, every handler works on this new instance through the
            // radarChart field.
            radarChart = new MindFusion.Charting.Wpf.RadarChart()
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                Name = "radarChart",
                VerticalAlignment = VerticalAlignment.Top,
                SnapsToDevicePixels = true
            };
            // Column 1 and a Z-index of -1 place the chart in the same grid cell as before, behind
            // the other controls.
            Grid.SetColumn(radarChart, 1);
            Panel.SetZIndex(radarChart, -1);
            MainGrid.Children.Add(radarChart);

            // Repeats the constructor's series setup. Without it, SetValueBoxes would find Angles
            // null and the labels would have no text or colours.
            RadarSeries series = radarChart.Series[0] as RadarSeries;
            series.Angles = new double[] { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN };
            series.Labels = new string[] { "Data 1", "Data 2", "Data 3", "Data 4", "Data 5" };
            series.LabelForeground = Brushes.White;
            series.LabelBackground = new SolidColorBrush(Color.FromArgb(255, 100, 100, 100));

            // Moves the sliders to the new chart's values and refreshes the readouts under the
            // dontUpdate guard.
            UpdateSliders();

            // A SelectionChanged event fires only if an index actually changes. When it does, the
            // handler wired to that box applies the choice to the new chart. A box already at that
            // index raises no event.
            RadarStyleBox.SelectedIndex = 1;
            RadarTypeBox.SelectedIndex = 0;
            EffectBox.SelectedIndex = 0;

			// Redraws once after all the setup above.
			radarChart.UpdateChart();
        }

        private void ScatterCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (radarChart == null)
                return;

            // Turns scatter display on and redraws.
            radarChart.ShowScatters = true;
            radarChart.UpdateChart();
        }

        private void ScatterCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (radarChart == null)
                return;

            // Turns scatter display off and redraws.
            radarChart.ShowScatters = false;
            radarChart.UpdateChart();
        }
    }
}
