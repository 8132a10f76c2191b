// Stand-in for WMI (System.Management): Mono's ManagementObjectSearcher.Get() throws NotImplementedException.
// It answers only the query that ScratchConnector.GetLocalIpAddresses makes,
// "SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = 'TRUE'", from this machine's
// network adapters: each adapter that is up, loopback left out, with "IPAddress" its unicast addresses.
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private string _cquery;

        public ManagementObjectSearcher(string cquery)
        {
            _cquery = cquery;
        }

        public ManagementObjectCollection Get()
        {
            // Only the class name is checked; the WHERE clause is ignored, and adapters that are
            // up and not loopback take the place of WMI's IPEnabled filter.
            if (_cquery.IndexOf("Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase) < 0)
            {
                throw new NotSupportedException("Only Win32_NetworkAdapterConfiguration is answered: " + _cquery);
            }
            List<ManagementObject> olist = new List<ManagementObject>();
            foreach (NetworkInterface oadapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (oadapter.OperationalStatus != OperationalStatus.Up || oadapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                List<string> caddresses = new List<string>();
                foreach (UnicastIPAddressInformation oaddress in oadapter.GetIPProperties().UnicastAddresses)
                {
                    caddresses.Add(oaddress.Address.ToString());
                }
                ManagementObject oresult = new ManagementObject();
                oresult._properties["IPAddress"] = caddresses.ToArray();
                olist.Add(oresult);
            }
            return new ManagementObjectCollection(olist);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        internal Dictionary<string, object> _properties = new Dictionary<string, object>();

        /// <summary>
        /// Only "IPAddress" is ever set, so any other name throws KeyNotFoundException, unlike WMI,
        /// whose objects of this class also carry properties such as Description and MACAddress.
        /// </summary>
        public object this[string cname]
        {
            get { return _properties[cname]; }
        }
    }
}
