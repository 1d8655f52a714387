namespace VelteVik.Infrastructure.Constants
{
	/// <summary>
	/// This class contains ALL configuration related file and directory names, except assembly configuration
	/// </summary>
	public static class FileNames
	{
		/// <summary>
		/// The base directory for all XSL files and related resources
		/// </summary>
		public const string StylesheetsDirectory = "Stylesheets";
		
		/// <summary>
		/// Name of the templates configuration file
		/// </summary>
		public const string TemplatesFile = "xsl-templates.json";
		
		/// <summary>
		/// Name of the default XSL stylesheet file
		/// </summary>
		public const string DefaultXsl = "generic.xsl";
		
		/// <summary>
		/// Configuration subdirectory name
		/// </summary>
		public const string ConfigSubDirectory = "config";
		
		/// <summary>
		/// Configuration file prefix (e.g., "config.{xslFileName}")
		/// </summary>
		public const string ConfigFilePrefix = "config.";
	}
}
