/*
 * Builds 100-point gain curves for plotting: the shared base exposes a title, the point array and
 * point counts, and each subclass fills the array with its own formula. Every call replaces the
 * previous array and count.
 */
using System.Collections;
using System.Linq;

namespace loopback_filter_calculator
{
    struct PlotData2D
    {
        public double X;
        public double Y;
    }

    abstract class dataProcess
    {
        protected string m_plot_title;
        public string plot_title { get { return m_plot_title; } }

        // gain
        protected PlotData2D[] m_a_gain_plot_data;
        public PlotData2D[] gain_plot_data {
            get { return m_a_gain_plot_data; }
        }
        protected int m_num_gain_plot_points;
        public int num_gain_plot_points {
            get { return m_num_gain_plot_points; }
        }

        // ip3
        protected int m_num_IP3_plot_points;
        public int num_IP3_plot_points {
            get { return m_num_IP3_plot_points; }
        }

        // noise
        protected int m_num_noise_plot_points;
        public int num_noise_plot_points {
            get { return m_num_noise_plot_points; }
        }

    }

    class dataProc_transmitter : dataProcess { 

        public void create_gain_plot_data(int gain1, int gain2) {
            ArrayList arrayList = new ArrayList();
            // Both fields are assigned before each Add, and Add stores a boxed copy, so one
            // variable can be reused across iterations.
            PlotData2D pdata;

            for (int freq = 0; freq < 100; freq ++) {
                pdata.X = freq;
                // Linear in frequency, e.g. gain1=2, gain2=3, freq=10 gives Y=23.
                pdata.Y = gain1 * freq + gain2;

                arrayList.Add(pdata);
            }
            // ToArray(Type) unboxes the stored structs into a typed array, which the cast exposes.
            m_a_gain_plot_data = (PlotData2D[])arrayList.ToArray(typeof(PlotData2D));
            // Always 100, matching the loop bound.
            m_num_gain_plot_points = arrayList.Count;
        }
    }

    class dataProc_receiver : dataProcess {

        public dataProc_receiver() {
            m_plot_title = "Receiver";
        }

        public void create_gain_plot_data(int gain1, int gain2, bool b_external_filter) {
            ArrayList arrayList = new ArrayList();
            PlotData2D pdata;

            for (int freq = 0; freq < 100; freq++) {
                pdata.X = freq;
                // Quadratic in frequency, e.g. gain1=2, gain2=3, freq=10 gives Y=203.
                pdata.Y = gain1 * freq * freq + gain2;

                arrayList.Add(pdata);
            }
            m_a_gain_plot_data = (PlotData2D[])arrayList.ToArray(typeof(PlotData2D));
            m_num_gain_plot_points = arrayList.Count;
        }
    }
}
