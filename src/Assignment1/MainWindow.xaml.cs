/*
 * Runs a single-file media player window. Paired WPF command handlers open a file, play, pause,
 * stop and exit. The MediaLoaded and MediaPlaying flags record playback state, and the CanExecute
 * handlers read them to enable or disable each command. A DispatcherTimer, started once a file is
 * chosen, copies the player's position into the progress slider and time label, and stops playback
 * when the slider reaches the full duration. Dragging the slider sets a scrubbing flag that
 * suspends those updates. Releasing the slider seeks to its millisecond value and resumes if
 * playback had been running.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;
using System.Windows.Threading;

namespace Assignment1
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        // Anything in here will be visible anywhere within this scope
        bool UserIsScrubbingProgress = false;
        /// <summary>
        /// Set true only by Play and cleared by Stop or by reaching the end of the media; the Stop
        /// command and slider seeking both depend on it.
        /// </summary>
        bool MediaLoaded = false;
        /// <summary>
        /// True between Play and the next Pause or Stop, so it decides whether Play or Pause is
        /// offered.
        /// </summary>
        bool MediaPlaying = false;

        DispatcherTimer dispatcherTimer = new DispatcherTimer();

        public MainWindow()
        {
            InitializeComponent();

            dispatcherTimer.Tick += dispatcherTimer_Tick;
            // The default Interval is zero, so adding one millisecond makes the timer tick as
            // often as the dispatcher allows.
            dispatcherTimer.Interval += new TimeSpan(0, 0, 0, 0, 1);
        }

        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // NaturalDuration has no TimeSpan until the media has opened, so updates wait for it;
            // they are also skipped while scrubbing so the timer does not overwrite the user's
            // drag position.
            if (MediaPlayer.Source != null && MediaPlayer.NaturalDuration.HasTimeSpan && !UserIsScrubbingProgress)
            {
                // The slider works in milliseconds, so a three-minute file gives a Maximum of
                // 180000.
                SliderPlaybackProgress.Maximum = MediaPlayer.NaturalDuration.TimeSpan.TotalMilliseconds;
                SliderPlaybackProgress.Value = MediaPlayer.Position.TotalMilliseconds;

                // D2 pads each part to two digits, so a position of 1 minute 5 seconds shows as
                // 00:01:05.
                LabelPlaybackTimeIndex.Content = MediaPlayer.Position.Hours.ToString("D2") +
                                                    ":" +
                                                    MediaPlayer.Position.Minutes.ToString("D2") +
                                                    ":" +
                                                    MediaPlayer.Position.Seconds.ToString("D2");
            }

            // The end of the media is detected when the slider value equals the full duration in
            // milliseconds; clearing both flags makes Play available again.
            if (MediaPlayer.Source != null && MediaPlayer.NaturalDuration.HasTimeSpan && !UserIsScrubbingProgress && SliderPlaybackProgress.Value == MediaPlayer.NaturalDuration.TimeSpan.TotalMilliseconds)
            {
                MediaPlayer.Stop();
                MediaLoaded = false;
                MediaPlaying = false;
            }
        }

        private void MenuItemAbout_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Simple Media Player\n" +
                            "\u00A9 2017 Dana Whitcombe", "About this Application");
        }

        private void CanOpen(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
        private void Open(object sender, RoutedEventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = "All Supported Media File Types (*.mp3;*.mpg;*.mpeg)|*.mp3;*.mpg;*.mpeg" +
                         "|Mp3 Files (*.mp3)|*.mp3" +
                         "|MPEG Video Files (*.mpg;*.mpeg)|*.mpg;*.mpeg";

            if (ofd.ShowDialog() == true)
            {
                MediaPlayer.Source = new Uri(ofd.FileName);
                // The timer keeps running from the first opened file until Exit, and clearing
                // MediaPlaying lets CanPlay enable Play for the new file.
                dispatcherTimer.Start();
                MediaPlayer.Stop();
                MediaPlaying = false;
            }
        }

        private void CanPlay(object sender, CanExecuteRoutedEventArgs e)
        {
            // Play is offered only when a source is set and nothing is currently playing.
            e.CanExecute = MediaPlayer != null && MediaPlayer.Source != null && !MediaPlaying;
        }
        private void Play(object sender, RoutedEventArgs e)
        {
            MediaPlayer.Play();
            MediaLoaded = true; // We're playing media, which means we've loaded media
            MediaPlaying = true;
        }

        private void CanPause(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = MediaPlaying;
        }
        private void Pause(object sender, RoutedEventArgs e)
        {
            MediaPlayer.Pause();
            MediaPlaying = false;
        }

        private void CanStop(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = MediaLoaded;
        }
        private void Stop(object sender, RoutedEventArgs e)
        {
            MediaPlayer.Stop();
            MediaLoaded = false;
            MediaPlaying = false;
        }

        private void CanExit(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
        private void Exit(object sender, ExecutedRoutedEventArgs e)
        {
            // Stopping the timer before closing ends the ticks that read the player.
            dispatcherTimer.Stop();
            this.Close();
        }

        private void SliderPlaybackProgress_DragStarted(object sender, RoutedEventArgs e)
        {
            UserIsScrubbingProgress = true;
            MediaPlayer.Pause(); // Halt playback so that the user can easily cycle through possibilities
        }

        private void SliderPlaybackProgress_DragCompleted(object sender, RoutedEventArgs e)
        {
            if (MediaLoaded)
            {
                // The slider value is in milliseconds, so 90000 seeks to 1:30.
                MediaPlayer.Position = new TimeSpan(0, 0, 0, 0, Convert.ToInt32(SliderPlaybackProgress.Value));
                UserIsScrubbingProgress = false;
                if (MediaPlaying) // If we were playing before, we can keep playing
                {
                    MediaPlayer.Play();
                }
            }
            else
            {
                // Stops user from trying to drag the play bar while there is no media loaded
                SliderPlaybackProgress.Value = 0;
                UserIsScrubbingProgress = false;
            }
        }
        private void SliderPlaybackProgress_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Until Play has been used, any value change snaps the slider back to 0.
            if (!MediaLoaded)
            {
                // Stops user from trying to drag the play bar while there is no media loaded
                SliderPlaybackProgress.Value = 0;
            }
        }
    }
}
