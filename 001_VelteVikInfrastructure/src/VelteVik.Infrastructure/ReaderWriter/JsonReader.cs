/*
 * Reads a JSON file into T, matching property names case-insensitively, with sync and async forms
 * doing the same steps. A missing file, or a document that is JSON null, yields new T() instead of
 * throwing; malformed JSON still throws from the serializer.
 */
using System.Text.Json;

namespace VelteVik.Infrastructure.ReaderWriter
{
	public class JsonReader<T> where T : new()
	{
		public async Task<T> ReadAsync(string fileName)
		{
			if (File.Exists(fileName))
			{
				var serializeOptions = new JsonSerializerOptions
				{
					PropertyNameCaseInsensitive = true
				};
				
				await using var openStream = File.OpenRead(fileName);
				var anObject = await JsonSerializer.DeserializeAsync<T>(openStream, serializeOptions);
				if (anObject != null)
					return anObject;
			}
			
			return new T();
		}
		
		public T Read(string fileName)
		{
			if (File.Exists(fileName))
			{
				var serializeOptions = new JsonSerializerOptions
				{
					PropertyNameCaseInsensitive = true
				};
				
				using var openStream = File.OpenRead(fileName);
				var anObject = JsonSerializer.Deserialize<T>(openStream, serializeOptions);
				if (anObject != null)
					return anObject;
			}
			return new T();
		}
	}
}
