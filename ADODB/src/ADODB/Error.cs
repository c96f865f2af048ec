/*
 * Declares a read-only COM interface for an error object, an embedded interop type matched to the
 * real COM type by its GUID, through which the error's text is read as a BSTR string.
 */
namespace ADODB
{
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.Guid("00000500-0000-0010-8000-00AA006D2EA4")]
	[global::System.Reflection.DefaultMember("Description")]
	[global::System.Runtime.InteropServices.TypeIdentifier]
	public interface Error
	{
		/// <summary>
		/// DispId 0 makes this the default member, so late-bound calls without a member name read
		/// it.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(0)]
		string Description
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[global::System.Runtime.InteropServices.DispId(0)]
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
	}
}
