/*
 * Sends a coupon code to a promotion server and passes the decrypted reply to listeners.
 * requestCoupon puts the code in a JSON object, encrypts it with Rijndael and Base64, and posts it
 * as the reqdata form field. A coroutine waits for the response. It then raises OnHttpRequest with
 * request id 1 and the decrypted text, or with an empty string after a transport error or a body
 * that is not Base64.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using LitJson;


public class RequestServer : Singleton<RequestServer> {
	
	/**
	 * 요청에 대한 응답을 처리하는 핸들러
	 */
	public delegate void HttpRequestDelegate(int id, string resData);
	/// <summary>
	/// With no subscribers, the response is thrown away and only the request is disposed.
	/// </summary>
	public event HttpRequestDelegate OnHttpRequest;
	
	public void requestCoupon(string coupon) {

		WWWForm form = new WWWForm();

		JsonData requestJson = new JsonData();
		requestJson["coupon"] 	= coupon;

		string reqJson = requestJson.ToJson();
		string reqEncrypDataString = encrypt(reqJson);

		form.AddField("reqdata", reqEncrypDataString);
		
		WWW www = new WWW("http://coupon-server.example/promotion/coupon.php", form);
		StartCoroutine(WaitForRequest(1, www));

	}

	private IEnumerator WaitForRequest(int id, WWW www) {

		yield return www;
		
		bool hasCompleteListener = !ReferenceEquals(OnHttpRequest, null);
		if(hasCompleteListener) {

			// 복호화
			string resData = string.Empty;
			if(www.error == null) {
				try {
					// FromBase64String throws FormatException on a malformed body, and that case
					// is turned into an empty reply.
					resData = decript(www.text);
				} catch(FormatException) {
					resData = string.Empty;
				}
			}

			OnHttpRequest( id, resData );
		}
		
		www.Dispose();
	}


	private string _getKey() {
		return "REPLACE_WITH_KEY";
	}
	
	private string _getIV() {
		return "REPLACE_WITH_32_CHARACTER_IV_000";
	}

	/// <summary>
	/// The key and IV are the UTF-8 bytes of their strings. With KeySize and BlockSize both 256,
	/// Rijndael needs a 32-byte key and a 32-byte IV. Zero padding fills the last 32-byte block
	/// with zeros.
	/// </summary>
	private string encrypt(string text) {

		string key 	= _getKey();
		string iv 	= _getIV();
		
		// 암호화 키
		byte[] Key = System.Text.Encoding.UTF8.GetBytes(key);
		// 암호화 벡터
		byte[] IV = System.Text.Encoding.UTF8.GetBytes(iv);
		
		byte[] encrypted;
		using(RijndaelManaged rijAlg = new RijndaelManaged())
		{
			try {
				rijAlg.Padding 		= PaddingMode.Zeros;
				rijAlg.Mode 		= CipherMode.CBC;
				rijAlg.KeySize 		= 256;
				rijAlg.BlockSize 	= 256;
				rijAlg.Key 			= Key;
				rijAlg.IV 			= IV;
				MemoryStream msEncrypt = new MemoryStream();
				using(CryptoStream csEncrypt = new CryptoStream(msEncrypt, rijAlg.CreateEncryptor(Key, IV), CryptoStreamMode.Write))
				{
					using(StreamWriter swEncrypt = new StreamWriter(csEncrypt))
					{
						//Write all data to the stream.
						swEncrypt.Write(text);
						swEncrypt.Flush();
						// 끝 처리(이게 없으면 엉뚱한 결과가 나온다.
						csEncrypt.FlushFinalBlock();
					}
					// The array is read while the crypto stream is still open, after the final
					// block has been written.
					encrypted = msEncrypt.ToArray();
				}
			} finally {
				rijAlg.Clear();
			}
		}
		
		return Convert.ToBase64String(encrypted);
	}
	
	/// <summary>
	/// Reverses encrypt with the same key, IV and settings. Zero padding cannot be told apart from
	/// data, so trailing NUL characters are trimmed. A 5-character reply decrypts to 32 bytes, and
	/// the 27 zeros are removed.
	/// </summary>
	private string decript(string text) {

		byte[] Enctrypt = Convert.FromBase64String(text);
		string Decrypt 	= string.Empty;

		// 암호화 명령에 사용되는 바이트 배열.
		UTF8Encoding utfe 	= new UTF8Encoding();
		byte[] Keybytes 	= utfe.GetBytes(_getKey());
		byte[] IVbytes 		= utfe.GetBytes(_getIV());
		
		using(RijndaelManaged rijAlg = new RijndaelManaged()) {
			try {
				rijAlg.Padding 		= PaddingMode.Zeros;
				rijAlg.Mode 		= CipherMode.CBC;
				rijAlg.KeySize 		= 256;
				rijAlg.BlockSize 	= 256;
				rijAlg.Key 			= Keybytes;
				rijAlg.IV 			= IVbytes;
				
				MemoryStream msDecrypt = new MemoryStream(Enctrypt);
				// 만들어둔 MemoryStream 을 버퍼로 사용하고 이를 이용해 CryptoStream 생성.
				using(CryptoStream csDecrypt = new CryptoStream(msDecrypt, rijAlg.CreateDecryptor(Keybytes, IVbytes), CryptoStreamMode.Read)) {
					using(StreamReader srDecrypt = new StreamReader(csDecrypt)) {
						Decrypt = srDecrypt.ReadToEnd().TrimEnd('\0');
					}
				}
			}
			finally {
				rijAlg.Clear();
			}
		}
		
		return Decrypt;
	}
}
