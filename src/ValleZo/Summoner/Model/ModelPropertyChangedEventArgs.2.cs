namespace ValleZo.Summoner.Model
{
	/// <summary>
	/// 模型属性已经更改的事件
	/// </summary>
	public delegate void ModelPropertyChangedEventHandler(object sender, ModelPropertyChangedEventArgs e);

	/// <summary>
	/// ModeleProperty更改回调函数
	/// </summary>
	public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

}
