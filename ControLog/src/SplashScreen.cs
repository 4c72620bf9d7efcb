using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControLog
{
    /// <summary>
    /// Borderless window that shows the splash image while the application starts.
    /// </summary>
    public class SplashScreen : Form
    {
        private static SplashScreen m_splashScreen;

        private SplashScreen(Image image)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            BackgroundImage = image;
            BackgroundImageLayout = ImageLayout.Stretch;
            if (image != null)
            {
                ClientSize = image.Size;
            }
        }

        public static void ShowSplashScreen(Image image)
        {
            if (m_splashScreen == null)
            {
                m_splashScreen = new SplashScreen(image);
                m_splashScreen.Show();
                // The message loop is not running yet, so the window is painted here.
                m_splashScreen.Refresh();
            }
        }

        public static void CloseSplashScreen()
        {
            if (m_splashScreen != null)
            {
                m_splashScreen.Close();
                m_splashScreen = null;
            }
        }
    }
}
