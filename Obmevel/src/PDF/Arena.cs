/*
 * Base for pages and templates. It owns an in-memory content stream written through Writer and a
 * Graphics object bound to this arena, and it records each resource the content uses.
 * ResourceDictionary turns that record into the Resources entry, grouped by category.
 */
using System.Collections;
using System.IO;

namespace Obmevel.PDF
{
	/// <summary>
	/// An area with its own content stream that Graphics draws into: a page or a template.
	/// Sizes are in points. It lists the resources its content uses by name.
	/// </summary>
	public abstract class Arena : Object
	{
		/// <summary>
		/// Only these categories are written, in this order; a resource whose Category is anything
		/// else is never listed.
		/// </summary>
		private static readonly string[] Categories = { "Font", "XObject", "ExtGState", "Pattern" };

		private float              _width;
		private float              _height;
		private MemoryStream       _data;
		private Writer             _content;
		private ArrayList          _resources;
		private Operators.Graphics _graphics;

		protected Arena(float width, float height)
		{
			_width = width;
			_height = height;
			_data = new MemoryStream();
			_content = new Writer(_data);
			_resources = new ArrayList();
			_graphics = new Operators.Graphics(this);
		}

		public float Width
		{
			get { return _width; }
		}

		public float Height
		{
			get { return _height; }
		}

		public Operators.Graphics Graphics
		{
			get { return _graphics; }
		}

		internal Writer Content
		{
			get { return _content; }
		}

		internal byte[] ContentData
		{
			// Copies everything written to the content stream so far into a new array.
			get { return _data.ToArray(); }
		}

		internal void UseResource(Resources.Resource resource)
		{
			// Contains uses Equals, so a resource added twice is listed once.
			if (!_resources.Contains(resource))
			{
				_resources.Add(resource);
			}
		}

		protected Atoms.Dictionary ResourceDictionary()
		{
			Atoms.Array procSet = new Atoms.Array();
			procSet.Content.Add(new Atoms.Name("PDF"));
			procSet.Content.Add(new Atoms.Name("Text"));
			procSet.Content.Add(new Atoms.Name("ImageC"));

			Atoms.Dictionary dictionary = new Atoms.Dictionary();
			dictionary.Content.Add(new Atoms.Name("ProcSet"), procSet);

			foreach (string category in Categories)
			{
				Atoms.Dictionary names = new Atoms.Dictionary();

				foreach (Resources.Resource resource in _resources)
				{
					if (resource.Category == category)
					{
						// Each entry maps the resource's name to a reference to the resource
						// object.
						names.Content.Add(new Atoms.Name(resource.ResourceName), new Atoms.Reference(resource));
					}
				}

				// Empty categories are left out of the dictionary.
				if (names.Content.Count > 0)
				{
					dictionary.Content.Add(new Atoms.Name(category), names);
				}
			}

			return dictionary;
		}
	}
}
