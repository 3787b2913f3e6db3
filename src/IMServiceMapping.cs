namespace ZALRELIN.Device.iCloudService
{
	/// <summary>
	/// Maps IM label and service names to the ids of ContactPropertyLabelList, and back.
	/// </summary>
	static class IMServiceMapping
	{
		private const PropertyLabelKind AnyKind = PropertyLabelKind.System | PropertyLabelKind.User;
		private const PropertyLabelType ServiceTypes = PropertyLabelType.Service | PropertyLabelType.Social;
		private static readonly ContactPropertyLabelList labels = new ContactPropertyLabelList ();

		/// <summary>
		/// The id of an IM label name such as "Home" or "Skype"; UNKNOWN when there is none.
		/// </summary>
		public static PropertyLabelId GetLabelId (string label)
		{
			IContactPropertyLabel found = labels.Find (label, PropertyLabelType.IM, AnyKind);
			return found == null ? PropertyLabelId.UNKNOWN : (PropertyLabelId) found.Id;
		}

		/// <summary>
		/// The id of a service name; a service that is not known is OTHER.
		/// </summary>
		public static PropertyLabelId GetLabelType (string service)
		{
			IContactPropertyLabel found = labels.Find (service, ServiceTypes, AnyKind);
			return found == null ? PropertyLabelId.OTHER : (PropertyLabelId) found.Id;
		}

		public static string GetIMService (PropertyLabelId id)
		{
			IContactPropertyLabel found = labels.Find ((int) id, PropertyLabelType.Service);
			return found == null ? null : found.LabelName;
		}
	}
}
