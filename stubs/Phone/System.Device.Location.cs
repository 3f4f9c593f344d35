// Stand-in for the phone's location device: started watchers report Initializing; the position
// the user gives (SetPosition) makes them report Ready and the position, none makes them report
// Disabled with permission denied, as a phone with location turned off does.
namespace System.Device.Location
{
    public class GeoCoordinate
    {
        public GeoCoordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
        public override string ToString() => Latitude + ", " + Longitude;
    }

    public enum GeoPositionAccuracy { Default, High }

    public enum GeoPositionStatus { Ready, Initializing, NoData, Disabled }

    public enum GeoPositionPermission { Unknown, Granted, Denied }

    public class GeoPosition<T>
    {
        public T Location { get; set; }
    }

    public class GeoPositionChangedEventArgs<T> : EventArgs
    {
        public GeoPosition<T> Position { get; set; }
    }

    public class GeoPositionStatusChangedEventArgs : EventArgs
    {
        public GeoPositionStatus Status { get; set; }
    }

    public class GeoCoordinateWatcher
    {
        static readonly List<GeoCoordinateWatcher> started = new List<GeoCoordinateWatcher>();

        /// <summary>
        /// The accuracy argument is ignored, so every watcher gets the same positions.
        /// </summary>
        public GeoCoordinateWatcher(GeoPositionAccuracy desiredAccuracy) { }

        public GeoPositionPermission Permission { get; private set; }
        public event EventHandler<GeoPositionStatusChangedEventArgs> StatusChanged;
        public event EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>> PositionChanged;

        public void Start()
        {
            if (started.Contains(this))
                return;
            started.Add(this);
            // A started watcher reports only Initializing here until SetPosition is called,
            // whereas the phone's watcher goes on to Ready or Disabled by itself.
            Report(GeoPositionStatus.Initializing);
        }

        public void Stop() => started.Remove(this);

        void Report(GeoPositionStatus status) => StatusChanged?.Invoke(this, new GeoPositionStatusChangedEventArgs { Status = status });

        public static void SetPosition(GeoCoordinate position)
        {
            foreach (GeoCoordinateWatcher w in started)
            {
                w.Permission = position == null ? GeoPositionPermission.Denied : GeoPositionPermission.Granted;
                w.Report(position == null ? GeoPositionStatus.Disabled : GeoPositionStatus.Ready);
                if (position != null)
                    w.PositionChanged?.Invoke(w, new GeoPositionChangedEventArgs<GeoCoordinate> { Position = new GeoPosition<GeoCoordinate> { Location = position } });
            }
        }
    }
}
