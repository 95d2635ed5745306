using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Talrotro.OfficeTools.Infrastructure.UI.Controls
{
    /// <summary>
    /// A path in a text box, with a button that browses for a folder.
    /// </summary>
    public class FolderPathControl : UserControl
    {
        /// <summary>
        /// The <see cref="SelectedPath"/> dependency property; it binds two-way by default.
        /// </summary>
        public static readonly DependencyProperty SelectedPathProperty = DependencyProperty.Register(
            "SelectedPath", typeof(string), typeof(FolderPathControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Initializes a new instance of the <see cref="FolderPathControl"/> class.
        /// </summary>
        public FolderPathControl()
        {
            TextBox textBox = new TextBox();
            textBox.SetBinding(TextBox.TextProperty, new Binding("SelectedPath") { Source = this, Mode = BindingMode.TwoWay });

            Button browseButton = new Button { Content = "Browse...", Margin = new Thickness(5, 0, 0, 0), Padding = new Thickness(5, 0, 5, 0) };
            browseButton.Click += (sender, e) => Browse();
            DockPanel.SetDock(browseButton, Dock.Right);

            DockPanel panel = new DockPanel();
            panel.Children.Add(browseButton);
            panel.Children.Add(textBox);
            Content = panel;
        }

        /// <summary>
        /// Gets or sets the path.
        /// </summary>
        public string SelectedPath
        {
            get { return (string)GetValue(SelectedPathProperty); }
            set { SetValue(SelectedPathProperty, value); }
        }

        /// <summary>
        /// Lets the user choose a folder, starting from the current one.
        /// </summary>
        protected virtual void Browse()
        {
            using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = SelectedPath })
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    SelectedPath = dialog.SelectedPath;
                }
            }
        }
    }
}
