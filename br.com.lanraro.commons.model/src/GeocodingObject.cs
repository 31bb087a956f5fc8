/*
 * Models a geocoding response as a list of results. Each result reaches a latitude and longitude
 * through its geometry, and the geometry also records a location type string.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace br.com.lanraro.commons.model
{
	public class GoogleLocation
	{
		public GoogleLocation()
		{
		}
		public double lat {get;set;}
		public double lng {get;set;}
	}

	public class GoogleGeometry
	{
		public GoogleGeometry()
		{
		}

		public string location_type {get;set;}

		public GoogleLocation location {get;set;}
	}

	public class GoogleResult
	{
		public GoogleResult()
		{
		}

		public GoogleGeometry geometry {get;set;}
	}

	public class GoogleGeoObject
	{
		public GoogleGeoObject ()
		{

		}
        public IList<GoogleResult> results { get; set; }
	}
}
