/*
 * Wraps text for a TextMesh by character count and records the rendered size. SetText measures the
 * width of the first character, derives how many characters fit in lineWidth, and cuts each input
 * line into chunks joined by newlines before reading the renderer bounds as Size.
 */
using UnityEngine;

public class TextMeshSize : MonoBehaviour {

	public TextMesh textMesh;

	public float lineWidth = 70;

	public bool autoDispose;
	
	private int _numLines;
	

	void Awake () 
	{
		if (autoDispose)
		{
			Destroy(this);
		}
	}
	

	private Vector3 _size;
	public Vector3 Size { get { return _size; } }

	private float _textSize;



	public void SetText(string text)
	{
		SetText(textMesh, text);
	}

	public void SetText(TextMesh textMesh, string text)
	{
		_numLines = 0;

		if (string.IsNullOrEmpty(text))
		{
			_size = Vector3.zero;
			textMesh.text = string.Empty;
			return;
		}

		text = text.Trim();
		string[] lines = text.Split("\n"[0]);
		int lineCount = lines.Length;

		textMesh.text = text.Substring(0, 1);
		
		// The width is measured once per component and reused on every later call, whatever
		// TextMesh is passed.
		if (_textSize <= 0)
		{
			_textSize = textMesh.renderer.bounds.size.x;
		}

		// Example: a lineWidth of 70 and a measured width of 6 give 11 characters per line, so a
		// 25-character line becomes 11, 11 and 3.
		int lineMaxWord = Mathf.Max(1, Mathf.FloorToInt(lineWidth/_textSize));
		string newText = string.Empty;

		for (int i = 0; i < lineCount; ++i)
		{
			string line = lines[i].Trim();
			// A line that is empty after trimming adds nothing, so blank lines are dropped.
			while (line.Length > 0)
			{
				string cutString = string.Empty;
				if (line.Length <= lineMaxWord)
				{
					cutString = line;
					line = string.Empty;
				}
				else
				{
					cutString = line.Substring(0, lineMaxWord);

					line = line.Substring(lineMaxWord, line.Length - lineMaxWord);
					line = line.Trim();
				}

				if (string.IsNullOrEmpty(newText))
				{
                    _numLines++;
					newText = cutString;
				}
				else
				{
                    _numLines++;
					newText = newText + "\n" + cutString;
				}
			}
		}

        textMesh.text = newText;

        _size = textMesh.renderer.bounds.size;
	}

}
