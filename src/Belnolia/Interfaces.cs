using System;
using System.Net;
using System.Xml;

namespace Belnolia
{
	/// <summary>
	/// Combinable bit flags: each named value is a distinct power of two, so
	/// IntegratedAuthentication | UseComputerName gives 3.
	/// </summary>
	[Flags]
	public enum LoginOptions
	{
		/// <summary>
		/// Zero means no option is set, and it is the value an instance has before any flag is
		/// assigned.
		/// </summary>
		None = 0,
		IntegratedAuthentication = 1,
		UseComputerName = 2,
	}
}

namespace Belnolia.Client
{
	/// <summary>
	/// Abilities of the login provider
	/// </summary>
	[Flags]
	public enum LoginProviderCapabilities
	{
		/// <summary>
		/// The login provider is default: nothing spectacular
		/// </summary>
		Default = 0,

		/// <summary>
		/// The login provider need an authentication uri
		/// </summary>
		ProvideAuthenticationUri = 1,

		/// <summary>
		/// The login provider might provide password encryption
		/// </summary>
		EncryptPassword = 2,

		/// <summary>
		/// The login provider can provide a token for signon service
		/// </summary>
		ProvideToken = 4,

		/// <summary>
		/// The login provider can invalidate the token
		/// </summary>
		InvalidateToken = 8,

		/// <summary>
		/// The login provider can change the password
		/// </summary>
		ChangePassword = 16,

		/// <summary>
		/// The login provider needs external browser
		/// </summary>
		BrowserExternal = 32,

		/// <summary>
		/// The login provider can verify password complexity
		/// </summary>
		VerifyPasswordComplexity = 64,

		/// <summary>
		/// Using integrated authentication to the login provider
		/// </summary>
		IntegratedAuthentication = 128
	}

	/// <summary>
	/// Callers should check Capabilities before relying on the optional members, such as
	/// AuthenticationUri, RequestToken or ChangePassword.
	/// </summary>
	public interface ILoginProvider
	{
		Uri SignonServiceUri { get; set; }
		LoginProviderCapabilities Capabilities { get; }
		LoginOptions LoginOptions { get; }
		Uri AuthenticationUri { get; }
		Uri AuthenticationFeedbackUri { get; }
		bool VerifyPasswordComplexity(string password, string id = null);
		/// <summary>
		/// The id overload and the salt overload differ only in their second parameter, so a call
		/// with just a password and a null literal matches both and does not compile.
		/// </summary>
		string EncryptPassword(string password, string id, bool forceEncrypt = false);
		string EncryptPassword(string password, byte[] salt = null, bool forceEncrypt = false);
		bool ChangePassword(string oldPassword, string newPassword);
		string RequestToken(string user, string password, string extension);
		object BrowserExternal { get; }
		string UserAccount { get; set; }
		bool RequestUserAccount { get; }
		string Extension { get; set; }
		bool RequestExtension { get; }
		bool RequestPassword { get; }
		/// <summary>
		/// Call once before AuthenticateUser.
		/// </summary>
		bool Initialize();
		XmlDocument AuthenticateUser(string password);
		void LogoutUser();
		string AuthenticatedUserId { get; }
		string AuthorisationHeader { get; }
		void AddAuthorizationHeader(HttpWebRequest request);
	}
}
