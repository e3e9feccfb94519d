/*
 * Callback signature that maps a username and password to a ManagerCommunication.
 */
namespace BrinoNix.Communication
{
	public delegate ManagerCommunication AuthorizeManagerDelegate(string username, string password);
}
