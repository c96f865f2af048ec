/*
 * Declares COM interfaces that managed code uses to call into a host application. Aplikacja yields
 * a Baza object, Grid exposes cell values by row and field, an Iterator property and the Odswiez
 * method, and Iterator can be enumerated and counted. Each is an embedded interop type matched to
 * its COM type by GUID, and every member is an InternalCall, so the runtime forwards each access
 * to the COM object instead of running managed code.
 */
namespace InsERT
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.Guid("F86219C4-E1C0-47A7-BC55-3C0D03761F3D")]
	[global::System.Reflection.DefaultMember("Baza")]
	[global::System.Runtime.InteropServices.TypeIdentifier]
	public interface Aplikacja : _GTA
	{
		/// <summary>
		/// DispId 0 makes this the default member, reached by late-bound calls without a member
		/// name; the result comes back as a COM interface pointer wrapped for managed use.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(0)]
		Baza Baza
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[global::System.Runtime.InteropServices.DispId(0)]
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
	}
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.Guid("624B85BD-7853-4630-94C4-736B72134099")]
	[global::System.Runtime.InteropServices.TypeIdentifier]
	public interface Iterator : global::System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard COM new-enumerator id; the custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator, which is what lets foreach run over the collection.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(-4)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new global::System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// Read from the COM side on every access; the interface keeps no managed copy of the
		/// count.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1)]
		int LiczbaElementow
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[global::System.Runtime.InteropServices.DispId(1)]
			get;
		}
	}
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.Guid("731B9171-EB18-4AD6-A6CD-D2D1F3EFF235")]
	[global::System.Runtime.InteropServices.TypeIdentifier]
	public interface Grid : _GTA
	{
		/// <summary>
		/// Indexed by an unsigned row number and a field passed as a VARIANT, so the field may be
		/// any value the COM side accepts. IndexerName names the indexer property ZawartoscKomorki
		/// in metadata. There is no setter, so cells are read-only here.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(10)]
		[global::System.Runtime.CompilerServices.IndexerName("ZawartoscKomorki")]
		object this[[global::System.Runtime.InteropServices.In] uint row, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vField]
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[global::System.Runtime.InteropServices.DispId(10)]
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
		}
		/// <summary>
		/// Returns an Iterator, so its items can be walked with foreach through its DispId -4
		/// member.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(12)]
		Iterator ZaznaczoneWiersze
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[global::System.Runtime.InteropServices.DispId(12)]
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Takes and returns nothing; a failing HRESULT from the COM side is thrown as a managed
		/// exception.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(15)]
		void Odswiez();
	}
}
