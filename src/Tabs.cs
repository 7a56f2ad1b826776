using System;
using System.Windows.Forms;
using GoogleMap;

namespace GeoVideo
{
    /// <summary>
    /// Joins the charts: SpeedTab or DistanceTab on the shared panel, and GSensorTab on its own.
    /// </summary>
    class Tabs
    {
        SpeedTab speedTab;
        DistanceTab distanceTab;
        GSensorTab gsensorTab;
        bool showSpeed = true;
        bool useMetric = true;

        public Tabs(Panel panelSpdDst, Label labelDiscribe, Panel panelGSensor, Label labelGSX, Label labelGSY, Label labelGSZ)
        {
            this.speedTab = new SpeedTab(panelSpdDst, labelDiscribe);
            this.distanceTab = new DistanceTab(panelSpdDst, labelDiscribe);
            this.gsensorTab = new GSensorTab(panelGSensor, labelGSX, labelGSY, labelGSZ);
        }

        public void setGPSTrack(GPSTrack track)
        {
            this.speedTab.setGPSTrack(track);
            this.distanceTab.setGPSTrack(track);
            this.gsensorTab.setGPSTrack(track);
        }

        public void setShowSpeed(bool showSpeed)
        {
            this.showSpeed = showSpeed;
        }

        public void paintSpeedDistance(float time)
        {
            if (this.showSpeed)
                this.speedTab.update(time);
            else
                this.distanceTab.update(time);
        }

        public void paintGSensor(float time)
        {
            this.gsensorTab.update(time);
        }

        public void update(float time)
        {
            this.paintSpeedDistance(time);
            this.paintGSensor(time);
        }

        /// <summary>
        /// Both charts redraw in the new unit at their last time; the chosen one draws last, so it
        /// is the one left on the shared panel.
        /// </summary>
        public void switchUnit()
        {
            this.useMetric = !this.useMetric;
            if (this.showSpeed)
            {
                this.distanceTab.setUnit(this.useMetric);
                this.speedTab.setUnit(this.useMetric);
            }
            else
            {
                this.speedTab.setUnit(this.useMetric);
                this.distanceTab.setUnit(this.useMetric);
            }
        }
    }
}
