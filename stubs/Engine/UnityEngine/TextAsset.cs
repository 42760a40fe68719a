// Stand-in of UnityEngine.TextAsset: a text file loaded by Resources.Load.
namespace UnityEngine
{
	public sealed class TextAsset : Object
	{
		readonly string m_Text;

		internal TextAsset(string text)
		{
			m_Text = text;
		}

		public string text
		{
			get { return m_Text; }
		}
	}
}
