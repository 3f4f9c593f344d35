// Stand-in for the phone's isolated storage settings: kept in a file in one folder,
// $PHONE_ISOLATED_STORE or else IsolatedStore beside the program, written on every change.
namespace System.IO.IsolatedStorage
{
    public class IsolatedStorageSettings
    {
        static IsolatedStorageSettings current;
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        IsolatedStorageSettings(string file)
        {
            this.file = file;
            // Values read back from the file are strings, so a stored bool or int comes back as
            // text, whereas the phone keeps the stored type.
            if (File.Exists(file))
                foreach (string[] line in File.ReadAllLines(file).Select(l => l.Split('\t')))
                    values[line[0]] = line[1];
        }

        public static IsolatedStorageSettings ApplicationSettings
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("PHONE_ISOLATED_STORE") ?? Path.Combine(AppContext.BaseDirectory, "IsolatedStore");
                string file = Path.Combine(folder, "ApplicationSettings");
                return current?.file == file ? current : current = new IsolatedStorageSettings(file);
            }
        }

        public bool Contains(string key) => values.ContainsKey(key);

        public void Add(string key, object value)
        {
            values.Add(key, value);
            Save();
        }

        public object this[string key]
        {
            get { return values[key]; }
            set
            {
                values[key] = value;
                Save();
            }
        }

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, values.Select(v => v.Key + "\t" + v.Value));
        }
    }
}
