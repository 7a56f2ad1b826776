/*
 * Drives the map script in a hosted WebBrowser page by invoking its functions clearPoints,
 * addPoint and addPline by name.
 */
using System;
using System.Windows.Forms;

namespace GoogleMap
{
    public class GMapAPI
    {
        WebBrowser webBrowser;

        public GMapAPI(WebBrowser web)
        {
            webBrowser = web;
        }

        public void clearPoints()
        {
            webBrowser.Document.InvokeScript("clearPoints");
        }

        public void addPline(Object[] xys)
        {
            webBrowser.Document.InvokeScript("clearPoints");

            // xys alternates two values per point and each pair goes to addPoint; 6 values make 3
            // points, and an odd last value is dropped.
            for (int i = 0; i < xys.Length / 2; i++)
            {
                object[] xy = new object[2];
                xy[0] = xys[2 * i];
                xy[1] = xys[2 * i + 1];

                webBrowser.Document.InvokeScript("addPoint", xy);
            }

            webBrowser.Document.InvokeScript("addPline");

        }

    }
}
