/*
 * Configures one 3D surface chart and maps five combo boxes and a slider onto its display flags,
 * interpolation, lighting, camera and interpolation sensitivity. Each handler writes straight to
 * surfaceChart and returns early while that field is still null. The surface-type and texture
 * handlers both write ShowSurfaceColor and ShowColorMap, so the final flags depend on which combo
 * box changed last. The slider handler also resets the texture combo box, which raises that box's
 * handler. The camera handler keeps scaleBuffer between calls so that switching to perspective and
 * back restores the original Scale.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using MindFusion.Charting.Wpf;

namespace Demo
{
    public partial class SurfaceTypes : UserControl
    {
        #region Constructor
        /// <summary>
        /// Creates a new surface types page.
        /// </summary>
        public SurfaceTypes()
        {
            InitializeComponent();

            // Initialize chart settings.
            surfaceChart.Title = "";
            surfaceChart.XAxisSettings.Title = "";
            surfaceChart.XAxisSettings.LabelFormat = "0";
            surfaceChart.YAxisSettings.Title = "";
            surfaceChart.YAxisSettings.LabelFormat = "0";
            surfaceChart.ZAxisSettings.LabelType = LabelType.WholeNumbers;
            surfaceChart.MeshFaceSize = 1;
            surfaceChart.InterpolationSensitivity = 15;

            // Copies the chart's sensitivity of 15 into the slider so both start equal. The change
            // may raise Slider_ValueChanged.
            if (slider != null)
            {
                slider.Value = surfaceChart.InterpolationSensitivity;
            }
        }
        #endregion

        #region User interaction
        private void surfaceType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (surfaceChart == null)
                return;

            // Index 0 shows only the wireframe and turns the colour map off. Indexes 1 and 2 turn
            // the colour map on when the texture combo box is at index 1, but they never turn it
            // off.
            if (surfaceType.SelectedIndex == 0)
            {
                surfaceChart.ShowWireFrame = true;
                surfaceChart.ShowSurfaceColor = false;
                surfaceChart.ShowColorMap = false;
            }

            if (surfaceType.SelectedIndex == 1)
            {
                surfaceChart.ShowWireFrame = false;
                surfaceChart.ShowSurfaceColor = true;

                if (textureType.SelectedIndex == 1)
                    surfaceChart.ShowColorMap = true;
            }

            if (surfaceType.SelectedIndex == 2)
            {
                surfaceChart.ShowWireFrame = true;
                surfaceChart.ShowSurfaceColor = true;

                if (textureType.SelectedIndex == 1)
                    surfaceChart.ShowColorMap = true;
            }
        }

        private void textureType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (surfaceChart == null)
                return;

            if (textureType.SelectedIndex == 0)
            {
                surfaceChart.ShowSurfaceColor = true;
                surfaceChart.ShowColorMap = false;
            }

            if (textureType.SelectedIndex == 1)
            {
                surfaceChart.ShowSurfaceColor = false;
                surfaceChart.ShowColorMap = true;
            }
        }

        private void shape_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (surfaceChart == null)
                return;

            // Index 0 gives discrete interpolation; any other index gives smooth interpolation.
            surfaceChart.InterpolationType = (shape.SelectedIndex == 0) ? InterpolationType.Discrete : InterpolationType.Smooth;
        }

        private void lightType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (surfaceChart == null)
                return;

            surfaceChart.LightType = (lightType.SelectedIndex == 0) ? LightType.Directional : LightType.Point;
        }

        /// <summary>
        /// Scale units that could not be subtracted when switching to perspective, paid back on the
        /// next switch to orthogonal. It is zero when nothing is owed.
        /// </summary>
        double scaleBuffer = 0;
        private void cameraType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(surfaceChart == null)
                return;

            surfaceChart.CameraType = (cameraType.SelectedIndex == 0) ? CameraType.Orthogonal : CameraType.Perspective;

            // Switching to orthogonal adds 40 minus the buffer. After the 30-to-1 case the scale
            // goes back to 1 + 40 - 11 = 30.
            if (cameraType.SelectedIndex == 0)
            {
                // Adapt scale value to the larger 3D world.
                surfaceChart.Scale += 40 - scaleBuffer;
                // The buffer has been paid back, so the next round trip starts from zero.
                scaleBuffer = 0;
            }
            else
            {
                // Compensate perspective camera, restoring to original scale.
                if (surfaceChart.Scale > 40)   // don't give negative value.
                    surfaceChart.Scale -= 40;
                else
                {
                    // A scale of 30 cannot drop by 40. It is clamped to 1, and the 11 units that
                    // were left over are stored for the return trip.
                    scaleBuffer = Math.Abs(surfaceChart.Scale - 1 - 40);
                    // A scale of exactly 40 takes this branch too: the buffer becomes 1, and the
                    // return trip gives 1 + 40 - 1 = 40.
                    surfaceChart.Scale = 1;
                }
            }
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if(surfaceChart == null)
                return;

            // Changing sensitivity switches a colour-map texture back to plain surface colour.
            // Setting SelectedIndex to 0 also raises textureType_SelectionChanged, which writes
            // the same flags again.
            if (textureType.SelectedIndex == 1)
            {
                surfaceChart.ShowSurfaceColor = true;
                surfaceChart.ShowColorMap = false;
                textureType.SelectedIndex = 0;
            }

            surfaceChart.InterpolationSensitivity = e.NewValue;
        }
        #endregion
    }
}
