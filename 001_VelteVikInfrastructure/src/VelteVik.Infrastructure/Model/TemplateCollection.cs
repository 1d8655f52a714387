/*
 * Wraps an observable list of templates, so observers get notified of additions and removals.
 */
using System.Collections.ObjectModel;

namespace VelteVik.Infrastructure.Model
{
	public class TemplateCollection
	{
		public TemplateCollection()
		{
			Items = new ObservableCollection<Template>();
		}

		public ObservableCollection<Template> Items { get; set; }
	}
}
