// Stand-in for System.Management, the WMI client of Windows, for machines without WMI (Mono's own
// System.Management throws NotImplementedException). It holds only the members that MiteRen calls.
// Its data is the folder wmi/ of the current directory: a subfolder per WMI class
// (wmi/Win32_PnPEntity, wmi/Win32_SystemDriver), a file per instance, one "Property=Value" a line;
// a missing folder is an empty class. It answers the queries MiteRen sends:
//   Select * From <Class> [Where <Property> = '<value>']
//   SELECT * FROM __InstanceCreationEvent|__InstanceDeletionEvent WITHIN n WHERE TargetInstance ISA '<Class>'
// the second by polling the class's folder every n seconds.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.Management
{
    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class PropertyData
    {
        internal PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public object Value { get; }
    }

    public class PropertyDataCollection : IEnumerable<PropertyData>
    {
        private readonly List<PropertyData> properties;

        internal PropertyDataCollection(List<PropertyData> properties)
        {
            this.properties = properties;
        }

        public IEnumerator<PropertyData> GetEnumerator() => properties.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ManagementBaseObject
    {
        private readonly List<PropertyData> properties = new List<PropertyData>();

        internal ManagementBaseObject(IEnumerable<KeyValuePair<string, object>> values)
        {
            foreach (var value in values)
                properties.Add(new PropertyData(value.Key, value.Value));
        }

        public PropertyDataCollection Properties => new PropertyDataCollection(properties);

        /// <summary>The property's value; null for a property the instance does not hold.</summary>
        public object GetPropertyValue(string propertyName)
        {
            // Unlike System.Management, whose GetPropertyValue throws a ManagementException for a
            // property the object does not have, this stub gives null.
            return properties.FirstOrDefault(p => string.Equals(p.Name, propertyName, StringComparison.OrdinalIgnoreCase))?.Value;
        }

        public object this[string propertyName] => GetPropertyValue(propertyName);

        /// <summary>Reads the instances of a class: file name to instance, from wmi/&lt;className&gt;.</summary>
        internal static Dictionary<string, ManagementBaseObject> ReadClass(string classFolder)
        {
            var instances = new Dictionary<string, ManagementBaseObject>();
            if (!Directory.Exists(classFolder))
                return instances;
            foreach (string file in Directory.GetFiles(classFolder))
            {
                string[] lines;
                try
                {
                    lines = File.ReadAllLines(file);
                }
                catch (IOException)
                {
                    continue; // removed between the listing and the read: gone
                }
                // Each value stays the raw string after the first '=', untrimmed, whereas WMI
                // gives typed values such as integers and booleans.
                instances[Path.GetFileName(file)] = new ManagementBaseObject(lines
                    .Where(line => line.Contains("="))
                    .Select(line => new KeyValuePair<string, object>(
                        line.Substring(0, line.IndexOf('=')).Trim(), line.Substring(line.IndexOf('=') + 1))));
            }
            return instances;
        }

        internal static string ClassFolder(string className)
        {
            return Path.Combine(Directory.GetCurrentDirectory(), "wmi", className);
        }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementBaseObject>, IDisposable
    {
        private readonly List<ManagementBaseObject> instances;

        internal ManagementObjectCollection(List<ManagementBaseObject> instances)
        {
            this.instances = instances;
        }

        public int Count => instances.Count;

        public IEnumerator<ManagementBaseObject> GetEnumerator() => instances.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose() { }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private static readonly Regex SelectQuery = new Regex(
            @"^\s*select\s+\*\s+from\s+(\w+)(?:\s+where\s+(\w+)\s*=\s*'([^']*)')?\s*$", RegexOptions.IgnoreCase);

        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match match = SelectQuery.Match(query);
            if (!match.Success)
                throw new NotSupportedException("Query not supported by the WMI stand-in: " + query);

            IEnumerable<ManagementBaseObject> instances = ManagementBaseObject.ReadClass(
                ManagementBaseObject.ClassFolder(match.Groups[1].Value)).OrderBy(i => i.Key).Select(i => i.Value);
            if (match.Groups[2].Success)
                instances = instances.Where(i => string.Equals(
                    i.GetPropertyValue(match.Groups[2].Value) as string, match.Groups[3].Value, StringComparison.OrdinalIgnoreCase));
            return new ManagementObjectCollection(instances.ToList());
        }

        public void Dispose() { }
    }

    public class WqlEventQuery
    {
        public WqlEventQuery(string queryOrEventClassName)
        {
            QueryString = queryOrEventClassName;
        }

        public string QueryString { get; }
    }

    public class EventArrivedEventArgs : EventArgs
    {
        internal EventArrivedEventArgs(ManagementBaseObject newEvent)
        {
            NewEvent = newEvent;
        }

        public ManagementBaseObject NewEvent { get; }
    }

    public class ManagementEventWatcher
    {
        private static readonly Regex InstanceEventQuery = new Regex(
            @"^\s*select\s+\*\s+from\s+__Instance(Creation|Deletion)Event\s+within\s+(\d+(?:\.\d+)?)\s+where\s+TargetInstance\s+isa\s+'(\w+)'\s*$",
            RegexOptions.IgnoreCase);

        private readonly bool creation;
        private readonly TimeSpan interval;
        private readonly string classFolder;
        private volatile bool running;

        public event EventArrivedEventHandler EventArrived;

        public ManagementEventWatcher(WqlEventQuery query)
        {
            Match match = InstanceEventQuery.Match(query.QueryString);
            if (!match.Success)
                throw new NotSupportedException("Query not supported by the WMI stand-in: " + query.QueryString);
            creation = string.Equals(match.Groups[1].Value, "Creation", StringComparison.OrdinalIgnoreCase);
            interval = TimeSpan.FromSeconds(double.Parse(match.Groups[2].Value, Globalization.CultureInfo.InvariantCulture));
            classFolder = ManagementBaseObject.ClassFolder(match.Groups[3].Value);
        }

        /// <summary>Polls the class's folder on a background thread, raising EventArrived for each
        /// instance that appeared (creation) or went away (deletion) since the last poll, until Stop.</summary>
        public void Start()
        {
            var known = ManagementBaseObject.ReadClass(classFolder);
            running = true;
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(interval);
                    if (!running)
                        return;
                    var now = ManagementBaseObject.ReadClass(classFolder);
                    var changed = creation
                        ? now.Where(i => !known.ContainsKey(i.Key))
                        : known.Where(i => !now.ContainsKey(i.Key));
                    foreach (var instance in changed.OrderBy(i => i.Key).ToList())
                        EventArrived?.Invoke(this, new EventArrivedEventArgs(new ManagementBaseObject(
                            new[] { new KeyValuePair<string, object>("TargetInstance", instance.Value) })));
                    known = now;
                }
            }) { IsBackground = true, Name = "WMI stand-in watcher" }.Start();
        }

        public void Stop()
        {
            running = false;
        }
    }
}
