// Stand-in for System.Windows.Forms.AxHost, the framework's ActiveX host: Mono's has none and there is no COM here.
// Compiled into GrayFilter.exe, where it is taken over the framework's (CS0436). It creates the control's object as
// COM would from the clsid, the class of this assembly with that GUID, then attaches it; a control whose stand-in
// does its work in the control itself has no such class and no object.
namespace System.Windows.Forms
{
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;

	public abstract class AxHost : Control, ISupportInitialize
	{
		private readonly Guid clsid;
		private object ocx;
		private AboutBoxDelegate aboutBoxDelegate;

		protected AxHost(string clsid)
		{
			this.clsid = new Guid(clsid);
		}

		protected delegate void AboutBoxDelegate();

		public State OcxState { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			if (this.ocx != null)
			{
				return;
			}
			foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
			{
				if (type.IsClass && type.GUID == this.clsid && type.IsDefined(typeof(GuidAttribute), false))
				{
					this.ocx = Activator.CreateInstance(type);
					this.AttachInterfaces();
					this.CreateSink();
					return;
				}
			}
		}

		public object GetOcx()
		{
			return this.ocx;
		}

		protected virtual void AttachInterfaces()
		{
		}

		protected virtual void CreateSink()
		{
		}

		protected virtual void DetachSink()
		{
		}

		protected void SetAboutBoxDelegate(AboutBoxDelegate d)
		{
			this.aboutBoxDelegate = d;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.ocx != null)
			{
				this.DetachSink();
				this.ocx = null;
			}
			base.Dispose(disposing);
		}

		public class State
		{
		}

		public enum ActiveXInvokeKind
		{
			MethodInvoke,
			PropertyGet,
			PropertySet,
		}

		public class InvalidActiveXStateException : Exception
		{
			public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
				: base("The ActiveX control's object is not there for " + name + " (" + kind + ").")
			{
			}
		}

		public class ConnectionPointCookie
		{
			private IConnectionPoint connectionPoint;
			private int cookie;

			public ConnectionPointCookie(object source, object sink, Type eventInterface)
			{
				Guid eventsInterfaceId = eventInterface.GUID;
				((IConnectionPointContainer)source).FindConnectionPoint(ref eventsInterfaceId, out this.connectionPoint);
				this.connectionPoint.Advise(sink, out this.cookie);
			}

			public void Disconnect()
			{
				this.connectionPoint.Unadvise(this.cookie);
			}
		}

		[AttributeUsage(AttributeTargets.Class)]
		public sealed class ClsidAttribute : Attribute
		{
			public ClsidAttribute(string clsid)
			{
				this.Value = clsid;
			}

			public string Value { get; }
		}
	}
}
