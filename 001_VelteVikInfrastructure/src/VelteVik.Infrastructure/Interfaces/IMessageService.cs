/*
 * Declares showing a titled message, optionally relative to a given root object.
 */
using System.Threading.Tasks;

namespace VelteVik.Infrastructure.Interfaces
{
	public interface IMessageService
	{
		Task ShowMessage(string title,string message);
		Task ShowMessage(object root, string title, string message);
	}
}
