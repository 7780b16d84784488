/*
 * Exposes phone device and shell settings behind IWP8Utility: OS text, memory figures, device
 * name, maker and unique id, a keyboard, a message box and app exit. The frame-rate and
 * idle-detection setters change real platform state only through Control's dispatcher, so they
 * need Control set first. They update their cached fields later, on that thread.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Info;
using Microsoft.Phone.Shell;
using BridgeInterface;

namespace WinRTBridge
{
	public sealed class WP8Utility : IWP8Utility
	{
		/// <summary>
		/// Lookup table of lowercase hex digits used by GetDeviceUniqueId.
		/// </summary>
		private const string hex = "0123456789abcdef";

		/// <summary>
		/// Volatile because the dispatcher thread writes these fields while other threads may read
		/// them through the getters.
		/// </summary>
		private volatile int maxFrameRate;
		private volatile bool enableUserIdleDetection;

		public DrawingSurfaceBackgroundGrid Control { get; set; }
		public int MaxFrameRate
		{
			get
			{
				return maxFrameRate;
			}
			set
			{
				// Reads Control once so the null check and the dispatch use the same object; with
				// no Control the assignment is silently dropped.
				var control = Control;
				if (control != null)
				{
					// Runs later on the UI thread, so the getter keeps returning the old value
					// until this lambda has run.
					control.Dispatcher.BeginInvoke(() =>
					{
						var settings = Application.Current.Host.Settings;
						// Zero or negative falls back to 60; the cache then reads back what the
						// settings actually hold, not the requested value.
						settings.MaxFrameRate = value > 0 ? value : 60;
						maxFrameRate = settings.MaxFrameRate;
					});
				}
			}
		}
		public bool EnableUserIdleDetection
		{
			get
			{
				return enableUserIdleDetection;
			}
			set
			{
				var control = Control;
				if (control != null)
				{
					control.Dispatcher.BeginInvoke(() =>
					{
						PhoneApplicationService.Current.UserIdleDetectionMode = value ? IdleDetectionMode.Enabled : IdleDetectionMode.Disabled;
						enableUserIdleDetection = PhoneApplicationService.Current.UserIdleDetectionMode == IdleDetectionMode.Enabled;
					});
				}
			}
		}

		public WP8Utility()
		{
			// Seeds the caches from the live settings, so constructing this needs a running
			// Application.
			maxFrameRate = Application.Current.Host.Settings.MaxFrameRate;
			enableUserIdleDetection = PhoneApplicationService.Current.UserIdleDetectionMode == IdleDetectionMode.Enabled;
		}

		public string GetOperatingSystem()
		{
			var version = System.Environment.OSVersion.Version;
			var result = new StringBuilder();
			result.AppendFormat("Windows Phone {0}", version.Major);
			if (version.Minor != 0) result.AppendFormat(".{0}", version.Minor);
			result.AppendFormat(" ({0})", version);
			return result.ToString();
		}
		
		public long GetDeviceTotalMemory()
		{
			return DeviceStatus.DeviceTotalMemory;
		}
		
		public long GetApplicationCurrentMemoryUsage()
		{
			return DeviceStatus.ApplicationCurrentMemoryUsage;
		}
		
		public string GetDeviceUniqueId()
		{
			object result;
			// Returns null when the property is unavailable.
			if (!DeviceExtendedProperties.TryGetValue("DeviceUniqueId", out result))
			{
				return null;
			}
			var bytes = (byte[])result;
			var builder = new StringBuilder(bytes.Length * 2);
			foreach (byte b in bytes)
			{
				// Each byte becomes two characters, high nibble first: 0x3A gives "3a", so the
				// string is twice the byte count.
				builder.Append(hex[b >> 4]);
				builder.Append(hex[b & 0xF]);
			}
			return builder.ToString();
		}
		
		public string GetDeviceName()
		{
			return DeviceStatus.DeviceName;
		}
		
		public string GetDeviceManufacturer()
		{
			return DeviceStatus.DeviceManufacturer;
		}
		
		public IWP8Keyboard CreateKeyboard()
		{
			// Passes Control as it stands, which may still be null.
			return new WP8Keyboard(Control);
		}
		
		public void OutputLogMessage(string message)
		{
		}
		
		public void DisplayMessageBox(string message, string caption)
		{
			// Uses the deployment dispatcher rather than Control's, so it works before Control is
			// set; it returns before the box appears.
			Deployment.Current.Dispatcher.BeginInvoke(() => MessageBox.Show(message, caption, MessageBoxButton.OK));
		}
		
		public void Quit()
		{
			Application.Current.Terminate();
		}
	}
}
