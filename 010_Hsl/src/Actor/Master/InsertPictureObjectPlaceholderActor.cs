namespace Hsl.Actor.Master {

	/// <summary>
	/// 插入图象物件
	/// </summary>
	internal class InsertPictureObjectPlaceholderActor : InsertPicturePlaceholderActor {
		
	}
}
