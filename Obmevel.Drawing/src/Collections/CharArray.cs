namespace Obmevel.Collections
{
	/// <summary>
	/// A growable array of characters; Buffer may hold more slots than Size.
	/// </summary>
	public class CharArray
	{
		private char[] _buffer;
		private int    _size;

		public CharArray()
		{
			_buffer = new char[16];
			_size = 0;
		}

		public char[] Buffer
		{
			get { return _buffer; }
		}

		public int Size
		{
			get { return _size; }
		}

		public void Add(char value)
		{
			if (_size == _buffer.Length)
			{
				char[] buffer = new char[_size * 2];
				System.Array.Copy(_buffer, buffer, _size);
				_buffer = buffer;
			}

			_buffer[_size] = value;
			_size++;
		}
	}
}
