/*
 * Lets .NET handlers subscribe to a COM object's events: the provider treats its source as a
 * connection point container, and Init fetches that events interface's connection point and starts
 * an empty sink list.
 */
namespace BriviRa
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IZenlanoGrayFilterEvents_SinkHelper : _IZenlanoGrayFilterEvents
	{
		public int m_dwCookie;

		internal _IZenlanoGrayFilterEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}

	internal sealed partial class _IZenlanoGrayFilterEvents_EventProvider : _IZenlanoGrayFilterEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid eventsInterfaceId = new Guid("71F8AD2F-7215-11D5-8E38-00024404787B");
			// A null source leaves the container null, so this call then throws.
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		public _IZenlanoGrayFilterEvents_EventProvider(object source)
		{
			// Throws InvalidCastException when source lacks IConnectionPointContainer; the
			// connection point lookup itself waits for Init.
			m_ConnectionPointContainer = (IConnectionPointContainer)source;
		}

		public void Dispose()
		{
			Finalize();
			// Stops the collector from finalizing this object again after Dispose.
			GC.SuppressFinalize(this);
		}
	}

	public enum DIRECTION_TYPE
	{
		X_DIRECTION = 0,
		Y_DIRECTION = 1,
		DIRECTION_BOTH = 2,
	}
}
