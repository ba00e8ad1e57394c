// Stand-in for the Solribex Avalonia control library: VWindowNotificationManager, handing on to Avalonia's WindowNotificationManager.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Notifications;

namespace Solribex.Apresentacao.Avalonia.BasicNotification
{
    /// <summary>Where notifications appear.</summary>
    public enum VNotificationPosition
    {
        Center,
        MiddleCenter,
        TopRight,
        BottomRight,
    }

    /// <summary>Shows floating notifications over a top-level window.</summary>
    public class VWindowNotificationManager
    {
        private readonly WindowNotificationManager gerenciador;
        private VNotificationPosition posicao = VNotificationPosition.TopRight;

        /// <summary>Attaches to <paramref name="host"/>; with no host nothing is shown.</summary>
        public VWindowNotificationManager(TopLevel? host)
        {
            gerenciador = new WindowNotificationManager(host) { Position = NotificationPosition.TopRight };
        }

        /// <summary>How many notifications are shown at once.</summary>
        public int MaxItems
        {
            get => gerenciador.MaxItems;
            set => gerenciador.MaxItems = value;
        }

        /// <summary>Where notifications appear (Center and MiddleCenter both show at the top centre).</summary>
        public VNotificationPosition Position
        {
            get => posicao;
            set
            {
                posicao = value;
                gerenciador.Position = value switch
                {
                    VNotificationPosition.BottomRight => NotificationPosition.BottomRight,
                    VNotificationPosition.TopRight => NotificationPosition.TopRight,
                    _ => NotificationPosition.TopCenter,
                };
            }
        }

        /// <summary>Space around the notification area.</summary>
        public Thickness Margin
        {
            get => gerenciador.Margin;
            set => gerenciador.Margin = value;
        }

        /// <summary>Shows an information notification.</summary>
        public void Show(string title, string message) =>
            gerenciador.Show(new Notification(title, message, NotificationType.Information));
    }
}
