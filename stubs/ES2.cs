// Stand-in for Easy Save 2 (ES2): each key is stored in its own file under Application.persistentDataPath and read back.
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public static class ES2
{
	static string _path(string key) { return Path.Combine(Application.persistentDataPath, "es2", key); }

	public static bool Exists(string key) { return File.Exists(_path(key)); }

	public static T Load<T>(string key)
	{
		using (FileStream stream = File.OpenRead(_path(key))) return (T)new BinaryFormatter().Deserialize(stream);
	}

	public static Dictionary<K, V> LoadDictionary<K, V>(string key) { return Load<Dictionary<K, V>>(key); }

	public static void Save<T>(T data, string key)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(_path(key)));
		using (FileStream stream = File.Create(_path(key))) new BinaryFormatter().Serialize(stream, data);
	}

	public static void Save<K, V>(Dictionary<K, V> data, string key) { Save<Dictionary<K, V>>(data, key); }
}
