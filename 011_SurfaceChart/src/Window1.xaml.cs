/*
 * Code-behind for a window that hosts a 3D surface chart. Checkboxes, combo boxes and sliders are
 * told apart by control name and set chart display properties. When the behavior combo is at index
 * 1, a mouse press on the surface adds a point to the first series and starts a timer. Each timer
 * tick moves the newest point up or down until the mouse is released. The currentBehavior and
 * direction fields are shared between these handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Input;
using System.Windows.Threading;
using System.Collections;
using MindFusion.Charting.Wpf;

namespace SurfaceChart
{
	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>
	public partial class Window1 : Window
	{
		/// <summary>
		/// Enabled only from a mouse press that hits the surface until the next mouse release.
		/// </summary>
		private DispatcherTimer timer;

		public Window1()
		{
			InitializeComponent();
			this.Background = new LinearGradientBrush(Colors.SteelBlue, Colors.White, 0);
			this.Loaded += new RoutedEventHandler(MainWindow_Loaded);

			timer = new DispatcherTimer();
			timer.IsEnabled = false;
			// One tick is 100 nanoseconds, so Tick is raised as often as the dispatcher can
			// deliver it.
			timer.Interval = TimeSpan.FromTicks(1);
			timer.Tick += new EventHandler(timer_Tick);
		}

		private void MainWindow_Loaded(object sender, RoutedEventArgs e)
		{
			// The handlers are attached to the chart itself, and only if it exposes a viewport.
			Viewport3D viewport3D = surfaceChart.GetViewport3D();
			if(viewport3D != null)
			{
				// Attach mouse handlers to the chart
				surfaceChart.MouseDown += new MouseButtonEventHandler(viewport3D_MouseDown);
				surfaceChart.MouseUp += new MouseButtonEventHandler(viewport3D_MouseUp);
			}
		}

		private void viewport3D_MouseUp(object sender, MouseButtonEventArgs e)
		{
            // Releasing capture and stopping the timer ends the height change of the newest point.
            surfaceChart.ReleaseMouseCapture();
			timer.IsEnabled = false;
		}

		private void viewport3D_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// Performs a hit test on the 3D scene
            if(currentBehavior == 1)
			{
				// Makes sure a series exists, so a click after flatSurface_Click has cleared the
				// chart still has a series to add to.
				if(surfaceChart.Series.Count < 1)
				surfaceChart.Series.Add(new SurfaceSeries());

                SurfaceSeries series = surfaceChart.Series[0] as SurfaceSeries;
                if(series == null) return;

				// Only hits on mesh geometry give a result. A click on empty space gives null and
				// adds nothing.
				RayMeshGeometry3DHitTestResult hit = VisualTreeHelper.HitTest(surfaceChart.GetViewport3D(), e.GetPosition(surfaceChart.GetViewport3D())) as RayMeshGeometry3DHitTestResult;
				if(hit != null)
				{
                    // Capturing the mouse means MouseUp still arrives, and stops the timer, even
                    // if the pointer leaves the chart.
                    surfaceChart.CaptureMouse();
					Point3D p = hit.PointHit;
					series.XData.Add(p.X);
                    // A new point starts at height 0. The timer then raises or lowers it.
                    series.YData.Add(0.0);
                    series.ZData.Add(p.Z);

					// Left button alone sets upward movement and right button alone sets downward.
					// Pressing both or neither keeps the previous direction.
					if(e.LeftButton == MouseButtonState.Pressed && e.RightButton == MouseButtonState.Released) 
						direction = 1;
					
					if(e.LeftButton == MouseButtonState.Released && e.RightButton == MouseButtonState.Pressed) 
						direction = 0;
					
					timer.IsEnabled = true;
				}
			}
		}

		# region Touchscreen behavior handlers
        private int currentBehavior;
		/// <summary>
		/// 1 raises and 0 lowers the newest point.
		/// </summary>
		private int direction = 1;
		private void timer_Tick(object sender, EventArgs e)
		{
			if(surfaceChart.Series.Count < 1 || !(surfaceChart.Series[0] is SurfaceSeries)) return;

			// Only the last Y value changes, which belongs to the most recently added point. The
			// values go into a new list that is assigned back through the YData setter. For
			// example, with direction 1 a last value of 1.0 becomes 1.5, then 2.0 on the next
			// tick.
			IList data = (surfaceChart.Series[0] as SurfaceSeries).YData;
			IList values = new ArrayList();

			for(int i = 0; i < data.Count; ++i)
				values.Add(data[i]);

			if(direction == 1)
				values[values.Count - 1] = (double)values[values.Count - 1] + 0.5;		
			else if(direction ==0)
				values[values.Count - 1] = (double)values[values.Count - 1] - 0.5;		

            (surfaceChart.Series[0] as SurfaceSeries).YData = values;
		}
		# endregion

		# region Event Handlers
		private void CheckBoxChecked(object sender, RoutedEventArgs e)
		{
			// Checked may fire while the XAML is still loading, before surfaceChart is assigned.
			if(surfaceChart == null) return;

			CheckBox checkbox = sender as CheckBox;

			if(checkbox.Name == "showSurfaceColor") 
				surfaceChart.ShowSurfaceColor = true;

			if(checkbox.Name == "showWireFrame") 
				surfaceChart.ShowWireFrame = true;

			if(checkbox.Name == "showColorMap") 
				surfaceChart.ShowColorMap = true;

			if(checkbox.Name == "showSideWalls") 
				surfaceChart.ShowSideWalls = true;

			// The axis checkboxes switch between auto-scaled labels and no labels.
			if(checkbox.Name == "showXAxis") 
				surfaceChart.XAxisSettings.LabelType = LabelType.AutoScale;

			if(checkbox.Name == "showYAxis") 
				surfaceChart.YAxisSettings.LabelType = LabelType.AutoScale;

			if(checkbox.Name == "showZAxis") 
				surfaceChart.ZAxisSettings.LabelType = LabelType.AutoScale;

            if (checkbox.Name == "renderBackSides")
                surfaceChart.RenderBackSides = true;
		}

		private void CheckBoxUnchecked(object sender, RoutedEventArgs e)
		{
			CheckBox checkbox = sender as CheckBox;

			if(checkbox.Name == "showSurfaceColor") 
				surfaceChart.ShowSurfaceColor = false;

			if(checkbox.Name == "showWireFrame") 
				surfaceChart.ShowWireFrame = false;

			if(checkbox.Name == "showColorMap") 
				surfaceChart.ShowColorMap = false;

			if(checkbox.Name == "showSideWalls") 
				surfaceChart.ShowSideWalls = false;

			if(checkbox.Name == "showXAxis") 
				surfaceChart.XAxisSettings.LabelType = LabelType.None;

			if(checkbox.Name == "showYAxis") 
				surfaceChart.YAxisSettings.LabelType = LabelType.None;

			if(checkbox.Name == "showZAxis") 
				surfaceChart.ZAxisSettings.LabelType = LabelType.None;

            if (checkbox.Name == "renderBackSides")
                surfaceChart.RenderBackSides = false;
		}

		private void ComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if(surfaceChart == null) return;

			ComboBox combo = sender as ComboBox;

			// Index 0 picks the first option, and any other index picks the second.
			if(combo.Name == "cameraType") 
				surfaceChart.CameraType = combo.SelectedIndex == 0 ? CameraType.Perspective : CameraType.Orthographic;

		    if (combo.Name == "shape")
		        surfaceChart.InterpolationType = combo.SelectedIndex == 0 ? InterpolationType.None : InterpolationType.Smooth;

		    if(combo.Name == "lightType") 
				surfaceChart.LightType = combo.SelectedIndex == 0 ? LightType.Global : LightType.Shadows;

			// Index 1 turns on the click-to-add-points mode used by viewport3D_MouseDown.
			if(combo.Name == "behavior")
                currentBehavior = combo.SelectedIndex;
		}

		private void flatSurface_Click(object sender, RoutedEventArgs e)
		{
			// Removing all series flattens the chart.
			surfaceChart.Series.Clear();
		}

		private void SliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if(surfaceChart == null) return;
			
			Slider slider = sender as Slider;
			// Both slider values are passed straight to the chart without conversion.
			if(slider.Name == "squireSize") 
				surfaceChart.MeshFaceSize = e.NewValue;
			 
			if(slider.Name == "sensitivity") 
                surfaceChart.InterpolationSensitivity = e.NewValue;
		}
		# endregion
	}
}
