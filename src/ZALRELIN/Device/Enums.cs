using System;

namespace ZALRELIN.Device
{
	public enum MobileSyncMethods
	{
		None,
		Manual
	}

	public enum MobileSyncSupports
	{
		Synchronization,
		OnlyRead,
		Reload,
		List
	}

	public enum FileStreamAccess
	{
		Read
	}

	[Flags]
	public enum PropertyLabelType
	{
		Phone = 1,
		Email = 2,
		Url = 4,
		Date = 8,
		Address = 16,
		IM = 32,
		Service = 64,
		RelatedName = 128,
		Social = 256,
		All = 511
	}

	[Flags]
	public enum PropertyLabelKind
	{
		System = 1,
		User = 2
	}

	/// <summary>
	/// The ids of ContactPropertyLabelList.
	/// </summary>
	public enum PropertyLabelId
	{
		UNKNOWN = -1,
		OTHER = 0,
		WORK = 2,
		BIRTHDAY = 11
	}

	public enum AccountKind
	{
		Local
	}

	[Flags]
	public enum ContactCapacitabilities
	{
		TitlePrefix = 1,
		NickName = 2,
		Company = 4,
		Department = 8,
		JobTitle = 16,
		ContactPhoto = 32
	}

	public enum RepeatType
	{
		None,
		Daily,
		Weekly,
		Monthly,
		Yearly
	}

	public enum MediaFolderCategory
	{
		Album,
		Library,
		Camera,
		App
	}

	public enum MediaFolderKind
	{
		Normal,
		System
	}

	[Flags]
	public enum MediaAttributes
	{
		NONE = 0,
		FILE = 1,
		RECORD = 2,
		DIRTY = 4,
		GET = 8,
		NRECENT = 16,
		CRECENT = 32
	}

	public enum MediaType
	{
		Photo,
		Video
	}

	public enum MediaCategoryType
	{
		Photos,
		Iphone,
		Video
	}

	public enum AlbumType
	{
		Normal
	}

	public enum StoreMedium
	{
		StoreMedium,
		TmpStoreMedium
	}

	public enum PhotoOrientation
	{
		Up
	}

	[Flags]
	public enum IOSPhotoStates
	{
		HEIC = 1,
		RAW = 2,
		LIVE_PHOTO = 4,
		FAVORITED = 8,
		ADJUSTMENT = 16
	}
}
