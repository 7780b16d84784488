/*
 * Forwards property writes, property reads and a few create and draw requests from managed objects
 * to native functions whose addresses sit in a table at funcPointers. Every method follows one
 * pattern: on first use it reads an eight-byte address at its own byte offset into that table,
 * wraps it with Marshal.GetDelegateForFunctionPointer, and caches the delegate in a static field
 * so later calls skip the lookup. The first argument passed across is always the value
 * WinRTBridge.GCHandledObjects.ObjectToGCHandle gives for the object. Methods typed with
 * D_9_delegateType add an int, a pinned string address or an object's m_CachedPtr and return
 * nothing; those typed with D_10_delegateType pass only the handle and return a float.
 * funcPointers must point at a filled table before any method's first call, since that call
 * dereferences it directly.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
		/// <summary>
		/// Cached delegates for the calls that take the handle plus one int-sized argument and hand
		/// nothing back to the caller. Each field starts null, is set by its own method on first
		/// call and then reused; each field maps to one method and one table offset, and no two
		/// methods here share a field or an offset.
		/// </summary>
		static D_9_delegateType RectOffset_Set_Custom_PropTopDelegate;
		static D_9_delegateType RectOffset_Set_Custom_PropBottomDelegate;
		static D_9_delegateType GUIStyle_Set_Custom_PropNameDelegate;
		static D_9_delegateType GUIStyle_Set_Custom_PropImagePositionDelegate;
		static D_9_delegateType GUIStyle_Set_Custom_PropAlignmentDelegate;
		static D_9_delegateType GUIStyle_Set_Custom_PropClippingDelegate;
		static D_9_delegateType GUIStyle_CUSTOM_INTERNAL_get_contentOffsetDelegate;
		static D_9_delegateType GUIStyle_CUSTOM_INTERNAL_set_contentOffsetDelegate;
		static D_9_delegateType GUIStyle_CUSTOM_INTERNAL_get_Internal_clipOffsetDelegate;
		static D_9_delegateType GUIStyle_CUSTOM_INTERNAL_set_Internal_clipOffsetDelegate;
		static D_9_delegateType GUIStyle_CUSTOM_SetFontInternalDelegate;
		static D_9_delegateType GUIStyle_Set_Custom_PropFontSizeDelegate;
		static D_9_delegateType GUIStyle_Set_Custom_PropFontStyleDelegate;
		static D_9_delegateType GUIStyle_CUSTOM_Internal_DrawDelegate;
		static D_9_delegateType GUIStyle_CUSTOM_Internal_DrawWithTextSelectionDelegate;
		static D_9_delegateType Event_CUSTOM_InitPtrDelegate;
		static D_9_delegateType Event_Set_Custom_PropTypeDelegate;
		static D_9_delegateType Event_CUSTOM_INTERNAL_CALL_Internal_SetMousePositionDelegate;
		static D_9_delegateType Event_CUSTOM_Internal_GetMousePositionDelegate;
		static D_9_delegateType Event_CUSTOM_INTERNAL_CALL_Internal_SetMouseDeltaDelegate;
		static D_9_delegateType Event_CUSTOM_Internal_GetMouseDeltaDelegate;
		static D_9_delegateType Event_Set_Custom_PropButtonDelegate;
		static D_9_delegateType Event_Set_Custom_PropModifiersDelegate;
		static D_9_delegateType Event_Set_Custom_PropClickCountDelegate;
		static D_9_delegateType Event_Set_Custom_PropCommandNameDelegate;
		static D_9_delegateType Event_Set_Custom_PropKeyCodeDelegate;
		static D_9_delegateType Material_CUSTOM_Internal_CreateWithStringDelegate;
		static D_9_delegateType Material_CUSTOM_Internal_CreateWithShaderDelegate;
		static D_9_delegateType Material_CUSTOM_Internal_CreateWithMaterialDelegate;
		static D_9_delegateType AsyncOperation_Set_Custom_PropPriorityDelegate;
		/// <summary>
		/// Cached delegates for the calls that take only the handle and whose result each method
		/// returns as a float. They follow the same null-until-first-call rule, and their offsets,
		/// 1336 through 1456, continue the eight-byte sequence that the int-argument calls begin at
		/// 1096.
		/// </summary>
		static D_10_delegateType WWW_Get_Custom_PropProgressDelegate;
		static D_10_delegateType WWW_Get_Custom_PropUploadProgressDelegate;
		static D_10_delegateType AnimationEvent_Get_Custom_PropFloatParameterDelegate;
		static D_10_delegateType AnimationEvent_Get_Custom_PropTimeDelegate;
		static D_10_delegateType AnimationState_Get_Custom_PropWeightDelegate;
		static D_10_delegateType AnimationState_Get_Custom_PropTimeDelegate;
		static D_10_delegateType AnimationState_Get_Custom_PropNormalizedTimeDelegate;
		static D_10_delegateType AnimationState_Get_Custom_PropSpeedDelegate;
		static D_10_delegateType AnimationState_Get_Custom_PropNormalizedSpeedDelegate;
		static D_10_delegateType AnimationState_Get_Custom_PropLengthDelegate;
		static D_10_delegateType GUIStyle_Get_Custom_PropFixedWidthDelegate;
		static D_10_delegateType GUIStyle_Get_Custom_PropFixedHeightDelegate;
		static D_10_delegateType Event_Get_Custom_PropPressureDelegate;
		static D_10_delegateType AsyncOperation_Get_Custom_PropProgressDelegate;
		static D_10_delegateType Compass_Get_Custom_PropMagneticHeadingDelegate;
		static D_10_delegateType Compass_Get_Custom_PropTrueHeadingDelegate;
		
		//RectOffsetTop.set
		public static unsafe void RectOffset_Set_Custom_PropTop( object self, int paramValue) {
			// A null field means the entry is not resolved yet; after the first successful call
			// this test is the only added cost. If resolving throws, nothing is stored, so the
			// next call tries again.
			if (RectOffset_Set_Custom_PropTopDelegate == null){
				// Reads the eight-byte value at funcPointers plus 1096 bytes and turns it into a
				// delegate. Each method here uses its own offset, 8 above the one before, so 1096
				// is followed by 1104 for the bottom setter; a different offset would call a
				// different native function with these same arguments.
				RectOffset_Set_Custom_PropTopDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1096)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			// The object crosses as the value ObjectToGCHandle produces for it, and paramValue is
			// forwarded as given, with no range check on this side.
			RectOffset_Set_Custom_PropTopDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//RectOffsetBottom.set
		public static unsafe void RectOffset_Set_Custom_PropBottom( object self, int paramValue) {
			if (RectOffset_Set_Custom_PropBottomDelegate == null){
				// Same lazy lookup as the top setter, one entry further on: 1104 = 1096 + 8.
				RectOffset_Set_Custom_PropBottomDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1104)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			RectOffset_Set_Custom_PropBottomDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//GUIStyleName.set
		public static unsafe void GUIStyle_Set_Custom_PropName( object self, string paramValue) {
			if (GUIStyle_Set_Custom_PropNameDelegate == null){
				// Offset 1112; the string setters share the two-parameter delegate type with the
				// int setters, so the string travels as an address rather than as a managed
				// string.
				GUIStyle_Set_Custom_PropNameDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1112)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			// fixed pins the string for the length of the block so the garbage collector cannot
			// move its characters while native code reads them, and yields a pointer to the first
			// char. The pin ends with the block, so the address holds only during this call.
			fixed (char *paramValue_ = paramValue) {
			// The char pointer is cast to int to fit the delegate's second parameter; only an
			// address goes across, with no length beside it.
			GUIStyle_Set_Custom_PropNameDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),(int)paramValue_);
			}
			return;
		}
		
		//GUIStyleImagePosition.set
		public static unsafe void GUIStyle_Set_Custom_PropImagePosition( object self, int paramValue) {
			if (GUIStyle_Set_Custom_PropImagePositionDelegate == null){
				// Offset 1120; paramValue is a plain int, so any enum the caller converts from
				// arrives here only as its numeric value.
				GUIStyle_Set_Custom_PropImagePositionDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1120)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			GUIStyle_Set_Custom_PropImagePositionDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//GUIStyleAlignment.set
		public static unsafe void GUIStyle_Set_Custom_PropAlignment( object self, int paramValue) {
			if (GUIStyle_Set_Custom_PropAlignmentDelegate == null){
				// Offset 1128, the same shape as the image position setter just above.
				GUIStyle_Set_Custom_PropAlignmentDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1128)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			GUIStyle_Set_Custom_PropAlignmentDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//GUIStyleClipping.set
		public static unsafe void GUIStyle_Set_Custom_PropClipping( object self, int paramValue) {
			if (GUIStyle_Set_Custom_PropClippingDelegate == null){
				// Offset 1136; like the other int setters, it hands paramValue on unchanged.
				GUIStyle_Set_Custom_PropClippingDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1136)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			GUIStyle_Set_Custom_PropClippingDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//GUIStyleContentOffset.get
		public static unsafe void GUIStyle_CUSTOM_INTERNAL_get_contentOffset( object self, int paramValue) {
			// Offset 1144. Despite get in its name, this method returns void and forwards its int
			// argument exactly as the setter that follows does; the two differ only in the table
			// entry they call.
			if (GUIStyle_CUSTOM_INTERNAL_get_contentOffsetDelegate == null){
				GUIStyle_CUSTOM_INTERNAL_get_contentOffsetDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1144)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			GUIStyle_CUSTOM_INTERNAL_get_contentOffsetDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//GUIStyleContentOffset.set
		public static unsafe void GUIStyle_CUSTOM_INTERNAL_set_contentOffset( object self, int paramValue) {
			// Offset 1152, the set partner of the method above, one entry later.
			if (GUIStyle_CUSTOM_INTERNAL_set_contentOffsetDelegate == null){
				GUIStyle_CUSTOM_INTERNAL_set_contentOffsetDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1152)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			GUIStyle_CUSTOM_INTERNAL_set_contentOffsetDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//GUIStyleInternalClipOffset.get
		public static unsafe void GUIStyle_CUSTOM_INTERNAL_get_Internal_clipOffset( object self, int paramValue) {
			// Offset 1160; another get-named method that returns void and passes its int on
			// unchanged.
			if (GUIStyle_CUSTOM_INTERNAL_get_Internal_clipOffsetDelegate == null){
				GUIStyle_CUSTOM_INTERNAL_get_Internal_clipOffsetDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1160)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			GUIStyle_CUSTOM_INTERNAL_get_Internal_clipOffsetDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//GUIStyleInternalClipOffset.set
		public static unsafe void GUIStyle_CUSTOM_INTERNAL_set_Internal_clipOffset( object self, int paramValue) {
			// Offset 1168, paired with the method above.
			if (GUIStyle_CUSTOM_INTERNAL_set_Internal_clipOffsetDelegate == null){
				GUIStyle_CUSTOM_INTERNAL_set_Internal_clipOffsetDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1168)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			GUIStyle_CUSTOM_INTERNAL_set_Internal_clipOffsetDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//GUIStyle_CUSTOM_SetFontInternal
		public static unsafe void GUIStyle_CUSTOM_SetFontInternal( object self, object paramValue) {
			if (GUIStyle_CUSTOM_SetFontInternalDelegate == null){
				// Offset 1176; this call takes an object as its second argument instead of an int.
				GUIStyle_CUSTOM_SetFontInternalDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1176)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			// A null font becomes 0; otherwise paramValue is cast to UnityEngine.Object, which
			// throws InvalidCastException for any other type, and its m_CachedPtr is passed. The
			// style thus reaches native code through ObjectToGCHandle while the font goes as its
			// cached pointer value.
			GUIStyle_CUSTOM_SetFontInternalDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue != null ? ((UnityEngine.Object)paramValue).m_CachedPtr : 0);
			return;
		}
		
		//GUIStyleFontSize.set
		public static unsafe void GUIStyle_Set_Custom_PropFontSize( object self, int paramValue) {
			if (GUIStyle_Set_Custom_PropFontSizeDelegate == null){
				// Offset 1184; the size is passed as given, so zero or negative values reach the
				// native side without a check here.
				GUIStyle_Set_Custom_PropFontSizeDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1184)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			GUIStyle_Set_Custom_PropFontSizeDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//GUIStyleFontStyle.set
		public static unsafe void GUIStyle_Set_Custom_PropFontStyle( object self, int paramValue) {
			if (GUIStyle_Set_Custom_PropFontStyleDelegate == null){
				// Offset 1192; the font style goes across as its int value.
				GUIStyle_Set_Custom_PropFontStyleDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1192)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			GUIStyle_Set_Custom_PropFontStyleDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//GUIStyle_CUSTOM_Internal_Draw
		public static unsafe void GUIStyle_CUSTOM_Internal_Draw( object content, int arguments) {
			if (GUIStyle_CUSTOM_Internal_DrawDelegate == null){
				// Offset 1200, the first of two draw entries that sit side by side.
				GUIStyle_CUSTOM_Internal_DrawDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1200)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			// The first argument is content rather than a self object, but it is converted the
			// same way; arguments is an int forwarded unchanged.
			GUIStyle_CUSTOM_Internal_DrawDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(content),arguments);
			return;
		}
		
		//GUIStyle_CUSTOM_Internal_DrawWithTextSelection
		public static unsafe void GUIStyle_CUSTOM_Internal_DrawWithTextSelection( object content, int arguments) {
			if (GUIStyle_CUSTOM_Internal_DrawWithTextSelectionDelegate == null){
				// Offset 1208; identical in shape to the plain draw call above, it differs only in
				// the native function it reaches.
				GUIStyle_CUSTOM_Internal_DrawWithTextSelectionDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1208)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			GUIStyle_CUSTOM_Internal_DrawWithTextSelectionDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(content),arguments);
			return;
		}
		
		//Event.CUSTOM_InitPtr
		public static unsafe void Event_CUSTOM_InitPtr( object self, int ptr) {
			if (Event_CUSTOM_InitPtrDelegate == null){
				// Offset 1216, the first of the event entries, which run through 1296.
				Event_CUSTOM_InitPtrDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1216)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			// ptr is forwarded as a plain int next to the event's handle; it is neither checked
			// nor kept on this side.
			Event_CUSTOM_InitPtrDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),ptr);
			return;
		}
		
		//Event.Set_Custom_PropType
		public static unsafe void Event_Set_Custom_PropType( object self, int paramValue) {
			if (Event_Set_Custom_PropTypeDelegate == null){
				// Offset 1224; the event type is sent as its int value.
				Event_Set_Custom_PropTypeDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1224)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			Event_Set_Custom_PropTypeDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//Event_CUSTOM_INTERNAL_CALL_Internal_SetMousePosition
		public static unsafe void Event_CUSTOM_INTERNAL_CALL_Internal_SetMousePosition( object self, int paramValue) {
			if (Event_CUSTOM_INTERNAL_CALL_Internal_SetMousePositionDelegate == null){
				// Offset 1232. Mouse position and delta use four consecutive entries with set and
				// get alternating: 1232, 1240, 1248, 1256.
				Event_CUSTOM_INTERNAL_CALL_Internal_SetMousePositionDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1232)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			Event_CUSTOM_INTERNAL_CALL_Internal_SetMousePositionDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//EventMousePosition.get
		public static unsafe void Event_CUSTOM_Internal_GetMousePosition( object self, int paramValue) {
			if (Event_CUSTOM_Internal_GetMousePositionDelegate == null){
				// Offset 1240; get-named but void, it forwards its int argument the way the setter
				// before it does.
				Event_CUSTOM_Internal_GetMousePositionDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1240)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			Event_CUSTOM_Internal_GetMousePositionDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//Event_CUSTOM_INTERNAL_CALL_Internal_SetMouseDelta
		public static unsafe void Event_CUSTOM_INTERNAL_CALL_Internal_SetMouseDelta( object self, int paramValue) {
			if (Event_CUSTOM_INTERNAL_CALL_Internal_SetMouseDeltaDelegate == null){
				// Offset 1248, the delta setter, third of the four mouse entries.
				Event_CUSTOM_INTERNAL_CALL_Internal_SetMouseDeltaDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1248)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			Event_CUSTOM_INTERNAL_CALL_Internal_SetMouseDeltaDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//EventMouseDelta.get
		public static unsafe void Event_CUSTOM_Internal_GetMouseDelta( object self, int paramValue) {
			if (Event_CUSTOM_Internal_GetMouseDeltaDelegate == null){
				// Offset 1256, the last of the four mouse entries.
				Event_CUSTOM_Internal_GetMouseDeltaDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1256)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			Event_CUSTOM_Internal_GetMouseDeltaDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//Event.Set_Custom_PropButton
		public static unsafe void Event_Set_Custom_PropButton( object self, int paramValue) {
			if (Event_Set_Custom_PropButtonDelegate == null){
				// Offset 1264; the button value is passed as its int.
				Event_Set_Custom_PropButtonDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1264)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			Event_Set_Custom_PropButtonDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//Event.Set_Custom_PropModifiers
		public static unsafe void Event_Set_Custom_PropModifiers( object self, int paramValue) {
			if (Event_Set_Custom_PropModifiersDelegate == null){
				// Offset 1272; modifiers travel as one int, so any combination the caller builds
				// goes across as that single value.
				Event_Set_Custom_PropModifiersDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1272)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			Event_Set_Custom_PropModifiersDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//Event_Set_Custom_PropClickCount
		public static unsafe void Event_Set_Custom_PropClickCount( object self, int paramValue) {
			if (Event_Set_Custom_PropClickCountDelegate == null){
				// Offset 1280; the click count is not checked, so zero or negative counts reach
				// the native side as given.
				Event_Set_Custom_PropClickCountDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1280)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			Event_Set_Custom_PropClickCountDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//Event.Set_Custom_PropCommandName
		public static unsafe void Event_Set_Custom_PropCommandName( object self, string paramValue) {
			if (Event_Set_Custom_PropCommandNameDelegate == null){
				// Offset 1288; the second string setter here, handled exactly like the style name.
				Event_Set_Custom_PropCommandNameDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1288)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			// Same pin-and-pass-address step as for the style name: the pointer is valid only
			// inside this block.
			fixed (char *paramValue_ = paramValue) {
			Event_Set_Custom_PropCommandNameDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),(int)paramValue_);
			}
			return;
		}
		
		//Event.Set_Custom_PropKeyCode
		public static unsafe void Event_Set_Custom_PropKeyCode( object self, int paramValue) {
			if (Event_Set_Custom_PropKeyCodeDelegate == null){
				// Offset 1296, the last of the event entries.
				Event_Set_Custom_PropKeyCodeDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1296)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			Event_Set_Custom_PropKeyCodeDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//Material_CUSTOM_Internal_CreateWithString
		public static unsafe void Material_CUSTOM_Internal_CreateWithString( object mono, string contents) {
			if (Material_CUSTOM_Internal_CreateWithStringDelegate == null){
				// Offset 1304, the first of three create calls whose first argument is mono rather
				// than self.
				Material_CUSTOM_Internal_CreateWithStringDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1304)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			// contents is pinned for the call and its first character's address is passed as an
			// int; the native function gets no length with it.
			fixed (char *contents_ = contents) {
			Material_CUSTOM_Internal_CreateWithStringDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(mono),(int)contents_);
			}
			return;
		}
		
		//Material_CUSTOM_Internal_CreateWithShader
		public static unsafe void Material_CUSTOM_Internal_CreateWithShader( object mono, object shader) {
			if (Material_CUSTOM_Internal_CreateWithShaderDelegate == null){
				// Offset 1312; the shader argument is an object, not an int.
				Material_CUSTOM_Internal_CreateWithShaderDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1312)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			// A null shader becomes 0; a non-null one must be a UnityEngine.Object or the cast
			// throws, and its m_CachedPtr is sent.
			Material_CUSTOM_Internal_CreateWithShaderDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(mono),shader != null ? ((UnityEngine.Object)shader).m_CachedPtr : 0);
			return;
		}
		
		//Material_CUSTOM_Internal_CreateWithMaterial
		public static unsafe void Material_CUSTOM_Internal_CreateWithMaterial( object mono, object source) {
			if (Material_CUSTOM_Internal_CreateWithMaterialDelegate == null){
				// Offset 1320, the last of the three create entries.
				Material_CUSTOM_Internal_CreateWithMaterialDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1320)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			// Same null-to-0 rule for source, so mono and source reach native code in two
			// different forms, a handle and a cached pointer.
			Material_CUSTOM_Internal_CreateWithMaterialDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(mono),source != null ? ((UnityEngine.Object)source).m_CachedPtr : 0);
			return;
		}
		
		//AsyncOperationPriority.set
		public static unsafe void AsyncOperation_Set_Custom_PropPriority( object self, int paramValue) {
			if (AsyncOperation_Set_Custom_PropPriorityDelegate == null){
				// Offset 1328, the last entry resolved with the two-argument delegate type.
				AsyncOperation_Set_Custom_PropPriorityDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1328)), typeof(D_9_delegateType)) as D_9_delegateType;
			}
			AsyncOperation_Set_Custom_PropPriorityDelegate(WinRTBridge.GCHandledObjects.ObjectToGCHandle(self),paramValue);
			return;
		}
		
		//WWW_Get_Custom_PropProgress
		public static unsafe float WWW_Get_Custom_PropProgress( object self) {
			if (WWW_Get_Custom_PropProgressDelegate == null){
				// Offset 1336, the first entry resolved as D_10_delegateType: the delegate gets
				// only the handle, and its return value is passed straight back.
				WWW_Get_Custom_PropProgressDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1336)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			// No post-processing here: whatever float the native function returns reaches the
			// caller as it is.
			return WWW_Get_Custom_PropProgressDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
		
		//WWW_Get_Custom_PropUploadProgress
		public static unsafe float WWW_Get_Custom_PropUploadProgress( object self) {
			if (WWW_Get_Custom_PropUploadProgressDelegate == null){
				// Offset 1344, one entry past WWW_Get_Custom_PropProgress and the same shape.
				WWW_Get_Custom_PropUploadProgressDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1344)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			return WWW_Get_Custom_PropUploadProgressDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
		
		//AnimationEventFloatParameter
		public static unsafe float AnimationEvent_Get_Custom_PropFloatParameter( object self) {
			if (AnimationEvent_Get_Custom_PropFloatParameterDelegate == null){
				// Offset 1352; self is the only argument, and the float comes back untouched.
				AnimationEvent_Get_Custom_PropFloatParameterDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1352)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			return AnimationEvent_Get_Custom_PropFloatParameterDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
		
		//AnimationEventTime
		public static unsafe float AnimationEvent_Get_Custom_PropTime( object self) {
			if (AnimationEvent_Get_Custom_PropTimeDelegate == null){
				// Offset 1360, the second of the two animation event getters.
				AnimationEvent_Get_Custom_PropTimeDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1360)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			return AnimationEvent_Get_Custom_PropTimeDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
		
		//AnimationStateWeight
		public static unsafe float AnimationState_Get_Custom_PropWeight( object self) {
			if (AnimationState_Get_Custom_PropWeightDelegate == null){
				// Offset 1368; the six animation state getters use consecutive entries 1368
				// through 1408, one per method.
				AnimationState_Get_Custom_PropWeightDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1368)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			return AnimationState_Get_Custom_PropWeightDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
		
		//AnimationStateTime
		public static unsafe float AnimationState_Get_Custom_PropTime( object self) {
			if (AnimationState_Get_Custom_PropTimeDelegate == null){
				// Offset 1376, the second animation state getter.
				AnimationState_Get_Custom_PropTimeDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1376)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			return AnimationState_Get_Custom_PropTimeDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
		
		//AnimationStateNormalizedTime
		public static unsafe float AnimationState_Get_Custom_PropNormalizedTime( object self) {
			if (AnimationState_Get_Custom_PropNormalizedTimeDelegate == null){
				// Offset 1384; no scaling or clamping is applied on this side to the value
				// returned.
				AnimationState_Get_Custom_PropNormalizedTimeDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1384)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			return AnimationState_Get_Custom_PropNormalizedTimeDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
		
		//AnimationStateSpeed
		public static unsafe float AnimationState_Get_Custom_PropSpeed( object self) {
			if (AnimationState_Get_Custom_PropSpeedDelegate == null){
				// Offset 1392, the fourth animation state getter.
				AnimationState_Get_Custom_PropSpeedDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1392)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			return AnimationState_Get_Custom_PropSpeedDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
		
		//AnimationStateNormalizedSpeed
		public static unsafe float AnimationState_Get_Custom_PropNormalizedSpeed( object self) {
			if (AnimationState_Get_Custom_PropNormalizedSpeedDelegate == null){
				// Offset 1400; its result is returned exactly as the native call produced it.
				AnimationState_Get_Custom_PropNormalizedSpeedDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1400)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			return AnimationState_Get_Custom_PropNormalizedSpeedDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
		
		//AnimationStateLength
		public static unsafe float AnimationState_Get_Custom_PropLength( object self) {
			if (AnimationState_Get_Custom_PropLengthDelegate == null){
				// Offset 1408, the last of the six animation state entries.
				AnimationState_Get_Custom_PropLengthDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1408)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			return AnimationState_Get_Custom_PropLengthDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
		
		//GUIStyleFixedWidth
		public static unsafe float GUIStyle_Get_Custom_PropFixedWidth( object self) {
			if (GUIStyle_Get_Custom_PropFixedWidthDelegate == null){
				// Offset 1416, the first of the two style size getters.
				GUIStyle_Get_Custom_PropFixedWidthDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1416)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			return GUIStyle_Get_Custom_PropFixedWidthDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
		
		//GUIStyleFixedHeight
		public static unsafe float GUIStyle_Get_Custom_PropFixedHeight( object self) {
			if (GUIStyle_Get_Custom_PropFixedHeightDelegate == null){
				// Offset 1424, one entry after the width getter, with the same shape.
				GUIStyle_Get_Custom_PropFixedHeightDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1424)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			return GUIStyle_Get_Custom_PropFixedHeightDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
		
		//EventPressure
		public static unsafe float Event_Get_Custom_PropPressure( object self) {
			if (Event_Get_Custom_PropPressureDelegate == null){
				// Offset 1432; the only event entry that is resolved as a float getter.
				Event_Get_Custom_PropPressureDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1432)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			return Event_Get_Custom_PropPressureDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
		
		//AsyncProgress
		public static unsafe float AsyncOperation_Get_Custom_PropProgress( object self) {
			if (AsyncOperation_Get_Custom_PropProgressDelegate == null){
				// Offset 1440; the progress value is returned without any range check here.
				AsyncOperation_Get_Custom_PropProgressDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1440)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			return AsyncOperation_Get_Custom_PropProgressDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
		
		//CompassMagneticHeading
		public static unsafe float Compass_Get_Custom_PropMagneticHeading( object self) {
			if (Compass_Get_Custom_PropMagneticHeadingDelegate == null){
				// Offset 1448, the first of the two compass getters.
				Compass_Get_Custom_PropMagneticHeadingDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1448)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			return Compass_Get_Custom_PropMagneticHeadingDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
		
		//CompassTrueHeading
		public static unsafe float Compass_Get_Custom_PropTrueHeading( object self) {
			if (Compass_Get_Custom_PropTrueHeadingDelegate == null){
				// Offset 1456, the highest offset read here; an added method would need an offset
				// that no other method uses, or it would call another method's native function.
				Compass_Get_Custom_PropTrueHeadingDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long *)((ulong)funcPointers + 1456)), typeof(D_10_delegateType)) as D_10_delegateType;
			}
			// Returns the float unchanged, as every getter here does.
			return Compass_Get_Custom_PropTrueHeadingDelegate((WinRTBridge.GCHandledObjects.ObjectToGCHandle(self)));
		}
	}
}
