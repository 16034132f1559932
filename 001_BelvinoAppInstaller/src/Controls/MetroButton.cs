/*
 * MetroButton is a WPF user control that swaps its Background among up to three image brushes as
 * the mouse enters, leaves, presses and releases, and raises its own OnClick event when the left
 * button is released over it. The image locations arrive as string dependency properties, which
 * the Loaded handler turns into ImageBrush objects. The mouse handlers then only switch between
 * those prebuilt brushes. The border and fill brushes are dependency properties whose defaults are
 * transparent.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Media.Imaging;


namespace Belvino.AppInstaller.Controls
{
    /// <summary>
    /// Interaction logic for MetroButton.xaml
    /// </summary>
    public partial class MetroButton : UserControl
    {
        #region Metro Border Brushes

        /// <summary>
        /// The default SolidColorBrush is created once at registration, so every MetroButton that
        /// does not set its own stroke shares that same instance.
        /// </summary>
        public static readonly DependencyProperty NormalStrokeProperty = DependencyProperty.Register("NormalStroke", typeof(Brush), typeof(MetroButton), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        public static readonly DependencyProperty OverStrokeProperty = DependencyProperty.Register("OverStroke", typeof(Brush), typeof(MetroButton), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        public static readonly DependencyProperty PressedStrokeProperty = DependencyProperty.Register("PressedStroke", typeof(Brush), typeof(MetroButton), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register("Stroke", typeof(Brush), typeof(MetroButton), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(MetroButton), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        /// <summary>
        /// Brush per il colore del bordo nello stato di "normale" 
        /// del bottone. Generalmente trasparente.
        /// </summary>
        public Brush NormalStroke
        {
            get { return (Brush)GetValue(NormalStrokeProperty); }
            set { SetValue(NormalStrokeProperty, value); }
        }

        /// <summary>
        /// Brush per il colore del bordo quando il puntatore del mouse entra all'interno dei limiti del bottone.
        /// </summary>
        public Brush OverStroke
        {
            get { return (Brush)GetValue(OverStrokeProperty); }
            set { SetValue(OverStrokeProperty, value); }
        }

        /// <summary>
        /// Brush per il colore del bordo quando il bottone è premuto
        /// con il tasto sinistro del mouse.
        /// </summary>
        public Brush PressedStroke
        {
            get { return (Brush)GetValue(PressedStrokeProperty); }
            set { SetValue(PressedStrokeProperty, value); }
        }

        /// <summary>
        /// Brush per il colore del bordo.
        /// </summary>
        public Brush Stroke
        {
            get { return (Brush)GetValue(StrokeProperty); }
            set { SetValue(StrokeProperty, value); }
        }

        /// <summary>
        /// Brush per il colore di riempimento interno dei bordi.
        /// </summary>
        public Brush Fill
        {
            get { return (Brush)GetValue(FillProperty); }
            set { SetValue(FillProperty, value); }
        }

        #endregion

        #region Image Sources

        /// <summary>
        /// These registrations give no metadata, so the default is null, and the Loaded handler
        /// treats null or empty as no image for that state.
        /// </summary>
        public static readonly DependencyProperty NormalImageSourceProperty = DependencyProperty.Register("NormalImageSource", typeof(string), typeof(MetroButton));

        public static readonly DependencyProperty MouseOverImageSourceProperty = DependencyProperty.Register("MouseOverImageSource", typeof(string), typeof(MetroButton));

        public static readonly DependencyProperty MousePressedImageSourceProperty = DependencyProperty.Register("MousePressedImageSource", typeof(string), typeof(MetroButton));

        /// <summary>
        /// Immagine normale
        /// </summary>
        public string NormalImageSource
        {
            get { return (string)GetValue(NormalImageSourceProperty); }
            set { SetValue(NormalImageSourceProperty, value); }
        }

        /// <summary>
        /// Immagine quando il mouse è posizionato all'interno del 
        /// rettangolo del pulsante
        /// </summary>
        public string MouseOverImageSource
        {
            get { return (string)GetValue(MouseOverImageSourceProperty); }
            set { SetValue(MouseOverImageSourceProperty, value); }
        }

        /// <summary>
        /// Immagine nel momento in cui il pulsante è premuto
        /// </summary>
        public string MousePressedImageSource
        {
            get { return (string)GetValue(MousePressedImageSourceProperty); }
            set { SetValue(MousePressedImageSourceProperty, value); }
        }

        #endregion

        #region Background Objects

        /// <summary>
        /// Plain CLR properties stay null until the Loaded handler builds them. Each mouse handler
        /// checks for null first, so a state without an image keeps whatever Background is current.
        /// For example, with only NormalImageSource set, hovering and pressing leave the normal
        /// image showing.
        /// </summary>
        public ImageBrush NormalBackground { get; set; }

        public ImageBrush MouseOverBackground { get; set; }

        public ImageBrush MousePressedBackground { get; set; }

        #endregion

        public MetroButton()
        {
            InitializeComponent();

            // The handlers are attached in the constructor, before the control can be loaded, so
            // MetroButton_Loaded runs on the first Loaded event.
            SignEvents();
        }

        /// <summary>
        /// The image strings are read only here, so setting an image property after loading does
        /// not rebuild its brush until Loaded fires again.
        /// </summary>
        private void MetroButton_Loaded(object sender, RoutedEventArgs e)
        {
            // Setup semplice della visualizzazione delle immagini dei pulsanti 
            if (!String.IsNullOrEmpty(NormalImageSource))
            {
                // new Uri(string) only accepts an absolute URI; a relative path string makes it
                // throw UriFormatException.
                NormalBackground = new ImageBrush(new BitmapImage(new Uri(NormalImageSource)));
                // Only the normal image is applied at once; the hover and pressed brushes wait for
                // their mouse events.
                Background = NormalBackground;
            }

            if (!String.IsNullOrEmpty(MouseOverImageSource))
            {

                MouseOverBackground = new ImageBrush(new BitmapImage(new Uri(MouseOverImageSource)));
            }

            if (!String.IsNullOrEmpty(MousePressedImageSource))
            {
                MousePressedBackground = new ImageBrush(new BitmapImage(new Uri(MousePressedImageSource)));
            }


        }

        private void SignEvents()
        {
            Loaded += MetroButton_Loaded;
            MouseEnter += MetroButton_MouseEnter;
            MouseLeave += MetroButton_MouseLeave;
            MouseLeftButtonDown += MetroButton_MouseLeftButtonDown;
            MouseLeftButtonUp += MetroButton_MouseLeftButtonUp;

        }

        private void SetDefaultColors()
        {
            Stroke = NormalStroke;
            Fill = new SolidColorBrush(Colors.Transparent);
        }

        /// <summary>
        /// Releasing restores the normal image, not the hover image, even though the pointer is
        /// still over the control. The click is then raised on any left release over the control,
        /// with no check that the press began here.
        /// </summary>
        private void MetroButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (NormalBackground != null)
            {
                Background = NormalBackground;
            }

            RaiseOnClick();
            // Marking the event handled stops handlers registered without handledEventsToo from
            // also reacting to this release.
            e.Handled = true;
        }

        /// <summary>
        /// Pressing only changes the picture. The click itself is raised on release.
        /// </summary>
        private void MetroButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (MousePressedBackground != null)
            {
                Background = MousePressedBackground;
            }
        }

        /// <summary>
        /// Leaving while the button is held also drops the pressed image back to the normal one.
        /// </summary>
        private void MetroButton_MouseLeave(object sender, MouseEventArgs e)
        {
            if (NormalBackground != null)
            {
                Background = NormalBackground;
            }
        }

        private void MetroButton_MouseEnter(object sender, MouseEventArgs e)
        {
            if(MouseOverBackground != null)
            {
                Background = MouseOverBackground;
            }
        }

        /// <summary>
        /// OnClick uses this custom delegate rather than a RoutedEvent, so subscribers attach
        /// directly to the control and the event does not route through the element tree.
        /// </summary>
        public delegate void Click(object sender, EventArgs e);

        public event Click OnClick;

        /// <summary>
        /// This method is public, so code can raise a click without mouse input. With no
        /// subscribers the null check makes it do nothing.
        /// </summary>
        public void RaiseOnClick()
        {
            if (OnClick != null)
            {
                OnClick(this, EventArgs.Empty);
            }
        }
    }
}
