/*
 * Declares the COM view of a gray-level image filter: a dual interface whose operations take their
 * source and destination images, and an inspect area, as untyped objects. Next come an empty event
 * interface and its .NET event view, whose provider tears down its sink connections in Finalize by
 * unadvising every sink helper's cookie at the connection point. The two enums give the mode and
 * conversion kinds that some operations take.
 */
namespace BriviRa
{
	using System;
	using System.Runtime.InteropServices;
	/// <summary>
	/// Dual and dispatchable, so callers may bind either through the vtable or late through
	/// IDispatch.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IZenlanoGrayFilter4
	{
		int InpArea_SX { get; set; }
		int InpArea_SY { get; set; }
		int InpArea_EX { get; set; }
		int InpArea_EY { get; set; }
		void GetErrReport(out int errRep);
		/// <summary>
		/// Images and rectangles cross this interface as object, so the compiler checks no type
		/// here; a wrong object only shows up inside the implementation.
		/// </summary>
		void SetInspectArea(object pIRectangle);
		void GetInspectArea(object pIData);
		void Averaging(object pIZenlanoSrcImage, object pIZenlanoDstImage);
		void Laplacian(object pIZenlanoSrcImage, object pIZenlanoDstImage);
		void MaxFilter(object pIZenlanoSrcImage, object pIZenlanoDstImage);
		void MinFilter(object pIZenlanoSrcImage, object pIZenlanoDstImage);
		void Max4Filter(object pIZenlanoSrcImage, object pIZenlanoDstImage, MINMAX4_MODE_TYPE sMode);
		void Min4Filter(object pIZenlanoSrcImage, object pIZenlanoDstImage, MINMAX4_MODE_TYPE sMode);
		void Median(object pIZenlanoSrcImage, object pIZenlanoDstImage);
		void Roberts(object pIZenlanoSrcImage, object pIZenlanoDstImage);
		void Sobel(object pIZenlanoSrcImage, object pIZenlanoDstImage, DIRECTION_TYPE sDirection);
		void Fdefferential(object pIZenlanoSrcImage, object pIZenlanoDstImage, DIRECTION_TYPE sDirection);
		void Sdefferential(object pIZenlanoSrcImage, object pIZenlanoDstImage);
		void Sharp(object pIZenlanoSrcImage, object pIZenlanoDstImage);
		void ZeroCross(object pIZenlanoSrcImage, object pIZenlanoDstImage, short sNeib, short sVal);
		void AnyCross(object pIZenlanoSrcImage, object pIZenlanoDstImage, short sNeib, short sBias, short sVal);
		void Add(object pIZenlanoSrcImage1, object pIZenlanoSrcImage2, object pIZenlanoDstImage);
		void Sub(object pIZenlanoSrcImage1, object pIZenlanoSrcImage2, object pIZenlanoDstImage);
		void ShowPropertyPage();
		/// <summary>
		/// pTable is marked Optional, so callers may leave it out.
		/// </summary>
		void GrayConv(object pIZenlanoSrcImage, object pIZenlanoDstImage, GRAY_CONV_TYPE type, int aparam, int bparam, [Optional] object pTable);
		void Reversed(object pISrcZenlanoImage, object pIDstZenlanoImage);
		void SetLinerSize(int x, int y);
		void SetLinerData(int x, int y, double dVal);
		void Liner(object pIZenlanoSrcImage, object pIZenlanoDstImage);
		void SetLinerDenominator(int nVal);
		void LinerDialog();
		void SetLinerPresetIndexNo(int nNo);
		void AboutBox();
	}

	/// <summary>
	/// IDispatch-only and hidden from type-library browsers; it declares no events, so a sink of it
	/// is called for nothing.
	/// </summary>
	[Guid("71F8AD2F-7215-11D5-8E38-00024404787B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface _IZenlanoGrayFilterEvents
	{
	}

	/// <summary>
	/// Links this .NET event view to the event interface above and to the provider that connects
	/// sinks; ComVisible(false) keeps the view itself out of COM.
	/// </summary>
	[ComEventInterface(typeof(_IZenlanoGrayFilterEvents), typeof(_IZenlanoGrayFilterEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _IZenlanoGrayFilterEvents_Event
	{
	}

	internal sealed partial class _IZenlanoGrayFilterEvents_EventProvider
	{
		public void Finalize()
		{
			// A null connection point leaves nothing to unadvise; the null set below makes a
			// second call return here.
			if (m_ConnectionPoint == null)
			{
				return;
			}
			foreach (_IZenlanoGrayFilterEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
			{
				m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
			}
			m_ConnectionPoint = null;
		}
	}

	public enum MINMAX4_MODE_TYPE
	{
		MINMAX4_MODE0 = 0,
	}

	public enum GRAY_CONV_TYPE
	{
	}
}
