/*
 * COM interface combining the filter's event members with IZenlanoGrayFilter4; CoClass lets code
 * construct it through CZenlanoGrayFilterClass.
 */
namespace BriviRa
{
	using System;
	using System.Runtime.InteropServices;
	[CoClass(typeof(CZenlanoGrayFilterClass))]
	[Guid("546267b0-d4ac-4bc1-9228-70e3bb312ea2")]
	[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface ZenlanoGrayFilter : _IZenlanoGrayFilterEvents_Event, IZenlanoGrayFilter4
	{
	}
}
