using System;

namespace ZALRELIN.Device.iCloudService.Net
{
	/// <summary>
	/// One query parameter sent with every request to the service.
	/// </summary>
	internal class RequestParameter
	{
		public RequestParameter (string name, object value)
		{
			Name = name;
			Value = Convert.ToString (value);
		}

		public string Name { get; private set; }

		public string Value { get; private set; }
	}
}
