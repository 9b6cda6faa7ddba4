/*
 * Declares a COM interface imported by GUID and marked dual and dispatchable, so calls can reach
 * the implementing object either through its vtable or through IDispatch, using the DispId given
 * on each method.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ebrowserX64Lib
{
	[Guid("C430CF1C-A24B-481F-866E-73E89058DDD7"), ComImport, ComConversionLoss, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IeBWebBrowseX64
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void mthRun();
		[MethodImpl(MethodImplOptions.InternalCall)]
  		[DispId(6)]
		void mthNavigate();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		[return: ComAliasName("ebrowserX64Lib.wireHWND")]
		IntPtr mthGetHwnd();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void mthGetEbInstance(
			[MarshalAs(UnmanagedType.IDispatch)] ref Object pEbrowser);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		void mthSetModHandle(
			ref int h);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void mthRun2(
			int w, 
			int h,
			int put_on_top);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void mthClose();

    }
}
