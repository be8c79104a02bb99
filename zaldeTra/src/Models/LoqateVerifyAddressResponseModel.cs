/*
 * Holds the outcome of an address check: raw JSON, the address, error description, cause and
 * resolution, quality and verification codes, HTTP status and a verified flag.
 */
using System;
using Newtonsoft.Json;

namespace zaldeTra.Models 
{
	public class LoqateVerifyAddressResponseModel
	{
		/// <summary>
		/// Set to local time when the object is constructed, not when the response arrives.
		/// </summary>
		public DateTime Timestamp { get; set; } = DateTime.Now;
		public string JsonResponse { get; set; }
		public string Address { get; set; }
		public string Description { get; set; }
		public string Cause { get; set; }
		public string Resolution { get; set; }
		public string AddressQualityIndex { get; set; }
		public string AddressVerificationCode { get; set; }
		public string HttpStatusCode { get; set; }
		public bool IsAddressVerified { get; set; }
	}
}
