/*
 * Stores Block references in a growable array whose first Size slots are the contents and whose
 * remaining slots are spare capacity. Add and Insert call Grow until the new items fit. Insert
 * uses ShiftRight to open a gap, and Remove uses ShiftLeft to close one. Buffer exposes the raw
 * array so callers can read it directly, using Size as the count.
 */
namespace Obmevel.Drawing.Layout
{
    public class BlockCollection
    {
        private Block[] _buffer;
        private int     _size;
        private int     _capacity;
        /// <summary>
        /// Step used by Grow; 0 means the capacity doubles instead of growing by a fixed amount.
        /// </summary>
        private int     _growCapacity;

        public BlockCollection() : this(10)
        {
        }

        public BlockCollection(int capacity)
        {
            _capacity = capacity;
            _growCapacity = 0;
            _buffer = new Block[capacity];
            _size = 0;
        }

        /// <summary>
        /// Returns the backing array itself; its length is the capacity, so only indices below Size
        /// hold contents.
        /// </summary>
        public Block[] Buffer
        {
            get
            {
                return _buffer;
            }
        }

        public int Size
        {
            get
            {
                return _size;
            }
        }

        public int GrowCapacity
        {
            get
            {
                return _growCapacity;
            }
            set
            {
                _growCapacity = value;
            }
        }

        /// <summary>
        /// Bounds are those of the backing array, not Size, so indices between Size and the
        /// capacity do not throw.
        /// </summary>
        public Block this[int index]
        {
            get
            {
                return _buffer[index];
            }
            set
            {
                _buffer[index] = value;
            }
        }
    
        /// <summary>
        /// With GrowCapacity 0, capacity 10 becomes 20, and capacity 0 becomes 1 so that doubling
        /// can start. Only the first Size entries are copied to the new array.
        /// </summary>
        private void Grow()
        {
            if (_growCapacity == 0)
            {
                _capacity += (_capacity > 0) ? _capacity : 1;
            }
            else
            {
                _capacity += _growCapacity;
            }

            Block[] buffer = new Block[_capacity];

            for (int n = 0; n < _size; n++)
            {
                buffer[n] = _buffer[n];
            }

            _buffer = buffer;
        }

        /// <summary>
        /// Moves the entries from index to the end up by shift, starting at the end so nothing is
        /// overwritten before it is moved, and nulls each source slot. Example: Size 5, index 2 and
        /// shift 1 move 4→5, 3→4 and 2→3, leave slot 2 null and give Size 6. The caller must first
        /// grow the array to at least Size + shift.
        /// </summary>
        private void ShiftRight(int index, int shift)
        {
            int i = 0;
            
            while((_size - i) > index)
            {
                i++;
                _buffer[_size + shift - i] = _buffer[_size - i];
                _buffer[_size - i] = null;
            }

            _size += shift;
        }

        /// <summary>
        /// Copies the entries from index onward down to index - shift, then sets Size to index -
        /// shift plus the number copied. Example: Remove(1) on Size 5 calls ShiftLeft(2, 1), copies
        /// 2→1, 3→2 and 4→3, and gives Size 4. If index is past Size, nothing is copied and Size
        /// becomes index - shift.
        /// </summary>
        private void ShiftLeft(int index, int shift)
        {
            int i1 = index - shift;
            int i2 = index;

            int n = i1;
            int l = 0;
        
            for (; n < _size; n++)
            {
                if (i1 >= 0 && i1 < _size && i2 >= 0 && i2 < _size)
                {
                     _buffer[i1] = _buffer[i2];
                     l++;
                }

                i1++;
                i2++;
               
            }

            _size = index - shift + l;
            if (_size < 0) _size = 0;
        }

        public int Add(Block value)
        {
            if (_size >= _capacity)
            {
                Grow();
            }
            
            _buffer[_size] = value;
            _size++;

            return _size - 1;
        }

        public void Add(Block[] buffer)
        {
            Add(buffer, 0, buffer.Length);
        }

        public void Add(Block[] buffer, int size)
        {
            Add(buffer, 0, size);
        }

        /// <summary>
        /// Copies buffer[offset .. offset+size-1], clamped to the end of the array; with Length 10,
        /// offset 2 and size 20 it copies indices 2 to 9.
        /// </summary>
        public void Add(Block[] buffer, int offset, int size)
        {
            int n = offset;
            int l = buffer.Length;
            
            if (l > offset + size)
            {
                l = offset + size;
            }
            
            while (_size + l - n > _capacity)
            {
                Grow();
            }

            for (; n < l; n++)
            {
                _buffer[_size] = buffer[n];
                _size++;
            }
        }

        /// <summary>
        /// An index at or past Size appends instead of inserting.
        /// </summary>
        public void Insert(Block value, int index)
        {
            if (index >= _size)
            {
                Add(value);
                return;
            }
                
            if (_size >= _capacity)
            {
                Grow();
            }

            ShiftRight(index, 1);
            _buffer[index] = value;            
        }

        public void Insert(Block[] buffer, int index)
        {
            Insert(buffer, 0, buffer.Length, index);
        }

        public void Insert(Block[] buffer, int size, int index)
        {
            Insert(buffer, 0, size, index);
        }

        public void Insert(Block[] buffer, int offset, int size, int index)
        {
            if (index >= _size)
            {
                Add(buffer, offset, size);
                return;
            }

            int n = offset;
            int l = buffer.Length;
            
            if (l > offset + size)
            {
                l = offset + size;
            }
            
            while (_size + l - n > _capacity)
            {
                Grow();
            }

            // Opens a gap of l - n slots, one for each element about to be copied in order.
            ShiftRight(index, l - n);

            for (; n < l; n++)
            {
                _buffer[index] = buffer[n];
                index++;
            }
        }

        public void Remove(int index)
        {
            ShiftLeft(index + 1, 1);
        }
    
        public void Remove(int index, int count)
        {
            ShiftLeft(index + count, count);         
        }

        /// <summary>
        /// Only the used slots are nulled; the capacity is kept.
        /// </summary>
        public void Clear()
        {
            for (int n = 0; n < _size; n++)
            {
                _buffer[n] = null;
            }

            _size = 0;
        }
    }
}
