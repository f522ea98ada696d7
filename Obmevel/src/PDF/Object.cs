namespace Obmevel.PDF
{
	/// <summary>
	/// An indirect object of the file. Document.Add gives it its id and document; Write puts
	/// out the whole "id 0 obj ... endobj" with the body from WriteBody.
	/// </summary>
	public abstract class Object
	{
		protected int      _id;
		protected int      _generationId;
		protected Document _document;

		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public int GenerationId
		{
			get { return _generationId; }
		}

		public Document Document
		{
			get { return _document; }
			set { _document = value; }
		}

		/// <summary>
		/// Called once the object has its id; objects it refers to are added here, so they get
		/// later ids. Nothing to add by default.
		/// </summary>
		public virtual void AddNotify()
		{
		}

		public void Write(Writer writer)
		{
			writer.Write(_id);
			writer.Write(" ");
			writer.Write(_generationId);
			writer.Write(" obj");
			writer.Write((byte)0x0A);
			WriteBody(writer);
			writer.Write((byte)0x0A);
			writer.Write("endobj");
			writer.Write((byte)0x0A);
		}

		protected abstract void WriteBody(Writer writer);

		/// <summary>
		/// Writes a stream with its dictionary. With Options.Compress on the data is Flate
		/// compressed; with Options.Encode on it is then ASCII85 encoded. Encryption comes last.
		/// </summary>
		protected void WriteStream(Writer writer, Atoms.Dictionary dictionary, byte[] data)
		{
			Options options = _document.Options;
			Atoms.Array names = new Atoms.Array();

			if (options.Compress)
			{
				data = _document.Compressor.Compress(data);
				names.Content.Insert(0, new Atoms.Name("FlateDecode"));
			}

			if (options.Encode)
			{
				data = _document.Encoder.Encode(data);
				names.Content.Insert(0, new Atoms.Name("ASCII85Decode"));
			}

			if (writer.Encryptor != null)
			{
				data = writer.Encryptor.Encrypt(data);
			}

			Atoms.Dictionary.EntryCollection content = dictionary.Content;
			content.Add(new Atoms.Name("Length"), new Atoms.Integer(data.Length));

			if (names.Content.Count == 1)
			{
				content.Add(new Atoms.Name("Filter"), (Atoms.Atom)names.Content[0]);
			}
			else if (names.Content.Count > 1)
			{
				content.Add(new Atoms.Name("Filter"), names);
			}

			dictionary.Write(writer);
			writer.Write((byte)0x0A);
			writer.Write("stream");
			writer.Write((byte)0x0A);
			writer.Write(data);
			writer.Write((byte)0x0A);
			writer.Write("endstream");
		}
	}
}
