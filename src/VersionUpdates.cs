/*
 * Entity recording a version change on this machine; the constructor stamps machine name, first
 * IPv4 address and local start time, and sets Status false.
 */
using System;
using System.Linq;
using Infra.Domain;
using System.Net.NetworkInformation;
using System.Net;
using System.Net.Sockets;

namespace DomainModel.AutoUpdater.Classes
{
	public class VersionUpdates : Entity<VersionUpdates>
	{
		public VersionUpdates()
		{
			MachineName = Environment.MachineName;
			Ip = GetIp();
			DateStart = DateTime.Now;
			Status = false;
		}

		public virtual string MachineName { get; set; }

		public virtual string Ip { get; set; }

		public virtual string VersionFrom { get; set; }

		public virtual string VersionTo { get; set; }

		public virtual bool Status { get; set; }

		public virtual DateTime DateStart { get; set; }

		public virtual DateTime DateEnd { get; set; }

		/// <summary>
		/// Returns null when no network is available or no IPv4 address is found.
		/// </summary>
		private string GetIp()
		{
			if (!NetworkInterface.GetIsNetworkAvailable())
				return null;
			
			IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
			// Only the first IPv4 address from resolving the local host name is used; IPv6 entries
			// are ignored.
			IPAddress ip = host.AddressList.FirstOrDefault(p => p.AddressFamily == AddressFamily.InterNetwork);
			if (ip != null)
				return ip.ToString();
			
			return null;
		}
	}
}
