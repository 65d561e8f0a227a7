// Stand-in for WMI (System.Management): simple SELECT queries over the WMI rows of
// HostStandIn.Host.State. A row with "DockedTo" is seen only while that dock is docked.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using HostStandIn;

namespace System.Management
{
    /// <summary>
    /// Thrown here for a query outside the one simple SELECT form below; WQL itself also allows
    /// forms such as AND or LIKE, which this stub rejects.
    /// </summary>
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }

    public class ManagementObjectSearcher
    {
        // SELECT <props or *> FROM <class> [WHERE <prop> = "<value>" or '<value>']
        private static readonly Regex queryPattern = new Regex(
            @"^\s*SELECT\s+(?<props>\*|\w+(\s*,\s*\w+)*)\s+FROM\s+(?<class>\w+)(\s+WHERE\s+(?<prop>\w+)\s*=\s*(""(?<value>[^""]*)""|'(?<value>[^']*)'))?\s*$",
            RegexOptions.IgnoreCase);

        private readonly string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        /// <summary>
        /// Rows are filtered and copied under Host.Sync when Get is called, so later changes to
        /// Host.State do not reach a collection already returned.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            Match match = queryPattern.Match(query);
            if (!match.Success)
            {
                throw new ManagementException("Invalid query: " + query);
            }
            string[] props = match.Groups["props"].Value == "*" ? null
                : match.Groups["props"].Value.Split(',').Select(p => p.Trim()).ToArray();
            string className = match.Groups["class"].Value;
            string whereProp = match.Groups["prop"].Success ? match.Groups["prop"].Value : null;
            string whereValue = match.Groups["value"].Value;

            List<ManagementObject> found = new List<ManagementObject>();
            lock (Host.Sync)
            {
                HostState state = Host.State;
                foreach (var pair in state.Wmi.Where(p => string.Equals(p.Key, className, StringComparison.OrdinalIgnoreCase)))
                {
                    foreach (Dictionary<string, object> row in pair.Value)
                    {
                        // Case-insensitive copy of the row without the DockedTo key.
                        Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        string dockedTo = null;
                        foreach (var cell in row)
                        {
                            if (string.Equals(cell.Key, "DockedTo", StringComparison.OrdinalIgnoreCase))
                            {
                                dockedTo = (string)cell.Value;
                            }
                            else
                            {
                                properties[cell.Key] = cell.Value;
                            }
                        }
                        if (dockedTo != null && !state.IsDocked(dockedTo))
                        {
                            continue;
                        }
                        object value;
                        if (whereProp != null && (!properties.TryGetValue(whereProp, out value) || value == null
                            || !string.Equals(value.ToString(), whereValue, StringComparison.OrdinalIgnoreCase)))
                        {
                            continue;
                        }
                        if (props != null)
                        {
                            properties = properties.Where(p => props.Contains(p.Key, StringComparer.OrdinalIgnoreCase))
                                .ToDictionary(p => p.Key, p => p.Value, StringComparer.OrdinalIgnoreCase);
                        }
                        found.Add(new ManagementObject(properties));
                    }
                }
            }
            return new ManagementObjectCollection(found);
        }
    }

    /// <summary>
    /// Only IEnumerable and Count here; the System.Management collection is also IDisposable, so
    /// code that disposes it will not build against this stub.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count
        {
            get { return objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        // The property value, or null when the object lacks it.
        public object this[string name]
        {
            get { return GetPropertyValue(name); }
        }

        /// <summary>
        /// Unlike System.Management, which throws ManagementException for a property the object
        /// does not have, this stub gives null.
        /// </summary>
        public object GetPropertyValue(string name)
        {
            object value;
            return properties.TryGetValue(name, out value) ? value : null;
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> properties) : base(properties)
        {
        }
    }
}
