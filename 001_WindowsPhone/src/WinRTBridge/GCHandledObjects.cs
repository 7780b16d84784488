/*
 * Gives managed objects 64-bit integer handles so that code working with numbers can refer to
 * them, with -1 meaning null. Objects are stored in blocks of 2048 slots, and a handle packs the
 * block index above the 11-bit slot index. Each block pins its array of reference counts, and
 * GetPointerToReferences hands out the address of that array so the holder can raise or lower the
 * counts directly. FreeHandles releases a slot once its count has stayed at 1 (held only by this
 * table) across two consecutive passes. The block list is static and shared, and each constructor
 * call records itself as the instance and adds one more block.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Core;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace WinRTBridge
{
	public sealed class GCHandledObjects : BridgeInterface.IGCHandledObjects
	{
		private static GCHandledObjects _instance;
		private static List<Block> _blocks = new List<Block>();

		public GCHandledObjects()
		{
			_instance = this;
			_blocks.Add(new Block());
		}

		public long GetPointerToReferences(int blockId)
		{
			long returnValue;
			lock (_blocks)
			{
				if (blockId >= _blocks.Count)
				{
					ExceptionHandling.HandleException(new Exception("Requested in correct block " + blockId + ", max blocks " + _blocks.Count));
				}

				returnValue = _blocks[blockId].PtrToReferences.ToInt64();
			}
			return returnValue;
		}

		/// <summary>
		/// -1 reads as false. Any other handle must refer to a boxed bool, or the cast throws.
		/// </summary>
		public bool ConvertObjectToBool(long handleId)
		{
			if (handleId == -1)
				return false;
			return (bool)GCHandleToObject(handleId);
		}

		static long GenerateHandleId(int blockId, int objectHandleIdInBlock)
		{
			// For example, block 2 and slot 5 give (2 << 11) | 5 = 4101.
			return (blockId << Block.kMaxHandlesShift) | objectHandleIdInBlock;
		}

		public static long ObjectToGCHandle(object o)
		{
			if (o == null)
				return -1;
			// Fastpath: See if we can quickly find a non-full block
			for (int i = 0; i < _blocks.Count; ++i)
			{
				// The free count is read without the block's lock. AllocateHandle checks it again
				// under that lock and returns -1 if the block filled up in between, in which case
				// the scan moves on.
				if (_blocks[i].FreeHandleCount > 0)
				{
					int handleIdInBlock = _blocks[i].AllocateHandle(o);
					if (handleIdInBlock != -1)
						return GenerateHandleId(i, handleIdInBlock);
				}
			}

			// Slow path: Create new block
			lock (_blocks)
			{
				var block = new Block();
				// The id is built from the current count before Add, so it equals the index the
				// new block takes in the list.
				long returnValue = GenerateHandleId(_blocks.Count, block.AllocateHandle(o));
				_blocks.Add(block);
				return returnValue;
			}
		}

		public static object GCHandleToObject(long handleId)
		{
			if (handleId == -1)
				return null;
			// This reverses GenerateHandleId: 4101 >> 11 = 2 for the block, and 4101 & 2047 = 5
			// for the slot. Looking up an object does not change its reference count.
			int blockId = (int)(handleId >> Block.kMaxHandlesShift);
			int handleIdInBlock = (int)(handleId & Block.kHandleMask);
			return _blocks[blockId].Handles[handleIdInBlock];
		}

		public static object GCHandleToPinnedArrayObject(long handleId)
		{
			if (handleId == -1)
				return null;
			var scriptingPinnedArray = (ScriptingPinnedArray)GCHandleToObject(handleId);
			return scriptingPinnedArray.ArrayObject;
		}

		public static long ArrayToGCHandle(object o)
		{
			if (o == null)
				return -1;
			// The handle refers to a new ScriptingPinnedArray wrapper rather than to the array
			// itself; GCHandleToPinnedArrayObject goes from the handle back to the array.
			return ObjectToGCHandle(new ScriptingPinnedArray(o));
		}

		public int BlockCount { get { return _blocks.Count; } }

		public void FreeHandles()
		{
			foreach (var block in _blocks)
				block.FreeHandles();
		}

		public int AllocatedObjectCount
		{
			get
			{
				int total = 0;
				for (int i = 0; i < _blocks.Count; ++i)
					total += Block.kMaxHandlesPerBlock - _blocks[i].FreeHandleCount;
				return total;
			}
		}

		public void ValidateBlocks()
		{
			for (int i = 0; i < _blocks.Count; ++i)
				_blocks[i].Validate();
		}

		/// <summary>
		/// Unlike other handles, handleId here also carries the object's identity hash in its upper
		/// 32 bits, as the existing comment notes.
		/// </summary>
		public void ValidateObject(long handleId, int blockId, int handleIdInBlock, int referenceCount, int ptrToReferences)
		{
			try
			{
				// The upper 32 bits carry the object's hash code, the lower ones the handle
				int hashCode = (int)(handleId >> 32);
				long handle = handleId & 0xFFFFFFFFL;
				int decodedBlockId = (int)(handle >> Block.kMaxHandlesShift);
				int decodedHandleIdInBlock = (int)(handle & Block.kHandleMask);

				if (decodedBlockId != blockId)
					throw new Exception("ValidateObject: blockId");

				if (decodedHandleIdInBlock != handleIdInBlock)
					throw new Exception("ValidateObject: handleIdInBlock");

				int actualReferenceCount = _blocks[blockId].HandlesReferenceCount[handleIdInBlock];
				if (referenceCount != actualReferenceCount)
					throw new Exception("ValidateObject: referenceCount");

				if (ptrToReferences != _blocks[blockId].PtrToReferences.ToInt32())
					throw new Exception("ValidateObject: ptrToReferences");

				object o = _blocks[blockId].Handles[handleIdInBlock];
				// RuntimeHelpers.GetHashCode ignores any GetHashCode override, so this checks that
				// the slot holds the very same object.
				if (hashCode != RuntimeHelpers.GetHashCode(o))
					throw new Exception("ValidateObject: Incorrect hashcode");
			}
			catch (Exception e)
			{
				ExceptionHandling.HandleException(e);
			}
		}

		/// <summary>
		/// Runs one FreeHandles pass, and can report objects still held, but then always replaces
		/// every block with one empty block.
		/// </summary>
		public void FreeAllBlocks(bool checkForLeaks)
		{
			try
			{
				FreeHandles();
				if (checkForLeaks)
				{
					int allocated = AllocatedObjectCount;
					if (allocated > 0)
						throw new Exception("There were still " + allocated + " allocated objects.");
				}
				_blocks.Clear();
				_blocks.Add(new Block());
			}
			catch (Exception e)
			{
				ExceptionHandling.HandleException(e);
			}
		}

		internal class Block
		{
			/// <summary>
			/// A shift of 11 gives 2048 slots per block and a slot mask of 2047.
			/// </summary>
			public const int kMaxHandlesShift = 11;
			public const int kMaxHandlesPerBlock = 1 << kMaxHandlesShift;
			public const int kHandleMask = kMaxHandlesPerBlock - 1;

			/// <summary>
			/// A count of 1 means the object is held only by this table; code that holds the pinned
			/// pointer raises the count above 1 while it uses the object.
			/// </summary>
			public const int kObjectAllocateOnlyByGCHandledObjects = 1;

			object[] _handles = new object[kMaxHandlesPerBlock];
			int[] _handlesReferenceCount = new int[kMaxHandlesPerBlock];
			/// <summary>
			/// Counts consecutive FreeHandles passes in which the slot's reference count was
			/// exactly 1.
			/// </summary>
			int[] _handlesPendingForDeletionFrameCount = new int[kMaxHandlesPerBlock];
			GCHandle _handleToReferences;
			int _freeHandlesCount;
			int _cachedNextFreeHandle;

			/// <summary>
			/// The count array is pinned so that the address returned by PtrToReferences stays
			/// valid while code outside this class writes through it.
			/// </summary>
			public Block()
			{
				// Pin the array handle
				_handleToReferences = GCHandle.Alloc(_handlesReferenceCount, GCHandleType.Pinned);
				_freeHandlesCount = kMaxHandlesPerBlock;
				_cachedNextFreeHandle = 0;
			}

			/// <summary>
			/// The finalizer releases the pin so the count array can be collected together with the
			/// block.
			/// </summary>
			~Block()
			{
				_handleToReferences.Free();
			}

			public IntPtr PtrToReferences
			{
				get { return _handleToReferences.AddrOfPinnedObject(); }
			}

			public int AllocateHandle(object o)
			{
				lock (this)
				{
					if (_freeHandlesCount == 0)
						return -1;

					// _cachedNextFreeHandle is a guess -- go forwards from it
					int next;
					// The search starts at the cached slot and wraps modulo 2048, checking at most
					// 2048 slots. Because the free count is above zero, an empty slot exists. For
					// example, if slot 2047 is taken, the search goes on to slot 0.
					for (next = 0; next < kMaxHandlesPerBlock; ++next)
					{
						// Loop around
						if (_handles[_cachedNextFreeHandle] == null)
							break;
						_cachedNextFreeHandle = (_cachedNextFreeHandle + 1) % kMaxHandlesPerBlock;
					}
					int handleIdInBlock = _cachedNextFreeHandle;
					// Paranoid check
					if (_handles[handleIdInBlock] != null || _handlesReferenceCount[handleIdInBlock] >= kObjectAllocateOnlyByGCHandledObjects)
						ExceptionHandling.HandleException(new Exception("GCHandledObjects::AllocateHandle failed to find free handle"));

					_handles[handleIdInBlock] = o;
					// The count is set through Interlocked because code outside the lock can read
					// and write it through the pinned pointer.
					Interlocked.Exchange(ref _handlesReferenceCount[handleIdInBlock], kObjectAllocateOnlyByGCHandledObjects);
					_handlesPendingForDeletionFrameCount[handleIdInBlock] = 0;
					_freeHandlesCount--;
					return handleIdInBlock;
				}
			}

			public void FreeHandles()
			{
				// This read takes no lock, so a block with no allocated slots is skipped without
				// locking.
				if (_freeHandlesCount == kMaxHandlesPerBlock) // Trivial case and lock-free fast-path
					return;

				lock (this)
				{
					// Check each object in the block to see if it requires freeing
					for (int i = 0; i < kMaxHandlesPerBlock; ++i)
					{
						// Comparing with 1 and writing 1 back leaves the count unchanged; the call
						// serves as an atomic test for a count of exactly 1.
						if (Interlocked.CompareExchange(ref _handlesReferenceCount[i], kObjectAllocateOnlyByGCHandledObjects, kObjectAllocateOnlyByGCHandledObjects) == kObjectAllocateOnlyByGCHandledObjects)
						{
							// For example, the first pass in which the count is 1 sets this to 1
							// and keeps the object. The second pass sets it to 2 and frees the
							// slot. A count above 1 in between resets it to 0.
							++_handlesPendingForDeletionFrameCount[i];
							// The object is freed only after it has been referenced solely from here
							// for two frames in a row.
							if (_handles[i] != null && _handlesPendingForDeletionFrameCount[i] > 1)
							{
								// The count is set to 0 before the slot is cleared, so a free slot
								// never keeps the "held here" value of 1.
								Interlocked.Exchange(ref _handlesReferenceCount[i], 0);
								_handles[i] = null;
								_freeHandlesCount++;
							}
						}
						else
						{
							_handlesPendingForDeletionFrameCount[i] = 0;
						}
					}
				}
			}

			public int FreeHandleCount { get { return _freeHandlesCount; } }
			public object[] Handles { get { return _handles; } }
			public int[] HandlesReferenceCount { get { return _handlesReferenceCount; } }

			/// <summary>
			/// Checks the block's bookkeeping: no count is negative, slots with a count of 1 or
			/// more do not outnumber occupied slots, and occupied slots equal 2048 minus the free
			/// count.
			/// </summary>
			public void Validate()
			{
				int allocatedHandleCount = 0;
				int usedHandles = 0;
				for (int i = 0; i < kMaxHandlesPerBlock; ++i)
				{
					if (_handles[i] != null)
						allocatedHandleCount++;

					if (_handlesReferenceCount[i] < 0)
						ExceptionHandling.HandleException(new Exception("Impossible"));

					if (_handlesReferenceCount[i] >= 1)
						usedHandles++;

				}
				if (usedHandles > allocatedHandleCount)
					ExceptionHandling.HandleException(new Exception("Impossible"));

				if (allocatedHandleCount != kMaxHandlesPerBlock - _freeHandlesCount)
					ExceptionHandling.HandleException(new Exception("Impossible"));

			}
		}
	}
}
