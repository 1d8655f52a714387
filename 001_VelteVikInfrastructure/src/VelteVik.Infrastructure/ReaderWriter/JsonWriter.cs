/*
 * Serializes T to a file as indented JSON with camelCase names, in sync and async forms.
 */
using System.Text.Json;

namespace VelteVik.Infrastructure.ReaderWriter
{
	public class JsonWriter<T>
	{
		public async Task WriteAsync(T anObject, string fileName)
		{
			var serializeOptions = new JsonSerializerOptions
			{
				PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
				WriteIndented = true
			};
			
			// File.Create overwrites any existing file. JsonReader reads these camelCase names
			// back because it matches them case-insensitively.
			await using var createStream = File.Create(fileName);
			await JsonSerializer.SerializeAsync(createStream, anObject, serializeOptions);
		}
		
		public void Write(T anObject, string fileName)
		{
			var serializeOptions = new JsonSerializerOptions
			{
				PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
				WriteIndented = true
			};
			
			using var createStream = File.Create(fileName);
			JsonSerializer.Serialize(createStream, anObject, serializeOptions);
		}
	}
}
