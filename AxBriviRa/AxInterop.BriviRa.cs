#pragma warning disable 1591

namespace AxBriviRa {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// The Clsid attribute and the string passed to the base constructor name the same class id,
    /// and AxHost uses that id to create the control. DesignTimeVisible lets the control appear in
    /// the forms designer.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{71f8ad2e-7215-11d5-8e38-00024404787b}")]
    public class AxZenlanoGrayFilter : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Stays null until AttachInterfaces casts the hosted object successfully. While it is
        /// null, every member of this class throws InvalidActiveXStateException rather than a
        /// NullReferenceException.
        /// </summary>
        private BriviRa.IZenlanoGrayFilter4 ocx;

        /// <summary>
        /// Created in CreateSink and handed to the connection point as the object that receives the
        /// control's events.
        /// </summary>
        private AxZenlanoGrayFilterEventMulticaster eventMulticaster;

        /// <summary>
        /// Holds the event connection made in CreateSink so that DetachSink can end it. If
        /// CreateSink failed, this stays null, and the Disconnect call in DetachSink throws an
        /// exception that its catch block discards.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxZenlanoGrayFilter() : 
                base("71f8ad2e-7215-11d5-8e38-00024404787b") {
            // Registers AboutBox as the handler for AxHost's about-box request. That request
            // therefore fails with InvalidActiveXStateException if the control's interface was
            // never attached.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// The four InpArea properties read and write integers held by the control itself, and this
        /// wrapper keeps no copy of them. The Hidden serialization setting keeps the designer from
        /// writing their values into form setup code, so they must be set at run time after the
        /// control exists.
        /// </summary>
        [DispId(2)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int InpArea_SX {
            // The exception names the property and the PropertyGet kind, so a failure before
            // attachment says which access was attempted.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InpArea_SX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InpArea_SX;
            }
            // The value goes straight to the control with no range check here. For example, an end
            // coordinate below its start coordinate is passed on as given.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InpArea_SX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InpArea_SX = value;
            }
        }
        
        [DispId(3)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int InpArea_SY {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InpArea_SY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InpArea_SY;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InpArea_SY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InpArea_SY = value;
            }
        }
        
        [DispId(4)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int InpArea_EX {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InpArea_EX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InpArea_EX;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InpArea_EX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InpArea_EX = value;
            }
        }
        
        [DispId(5)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int InpArea_EY {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InpArea_EY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InpArea_EY;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InpArea_EY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InpArea_EY = value;
            }
        }
        
        /// <summary>
        /// The control fills errRep through the out parameter. This wrapper does not interpret the
        /// number it returns.
        /// </summary>
        public virtual void GetErrReport(out int errRep) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetErrReport", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetErrReport(out errRep);
        }
        
        /// <summary>
        /// The area argument is typed object and passed through untouched, so whether it is the
        /// kind of object the control expects is decided only inside the control.
        /// </summary>
        public virtual void SetInspectArea(object pIRectangle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetInspectArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetInspectArea(pIRectangle);
        }
        
        /// <summary>
        /// The argument is an object that the control writes into. Nothing is returned through this
        /// wrapper itself.
        /// </summary>
        public virtual void GetInspectArea(object pIData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetInspectArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetInspectArea(pIData);
        }
        
        /// <summary>
        /// Averaging and the single-image filters after it take a source image object and a
        /// destination image object. Each one forwards both in the same order, so swapping them
        /// swaps which image the control reads and which one it writes.
        /// </summary>
        public virtual void Averaging(object pIZenlanoSrcImage, object pIZenlanoDstImage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Averaging", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Averaging(pIZenlanoSrcImage, pIZenlanoDstImage);
        }
        
        public virtual void Laplacian(object pIZenlanoSrcImage, object pIZenlanoDstImage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Laplacian", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Laplacian(pIZenlanoSrcImage, pIZenlanoDstImage);
        }
        
        public virtual void MaxFilter(object pIZenlanoSrcImage, object pIZenlanoDstImage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MaxFilter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.MaxFilter(pIZenlanoSrcImage, pIZenlanoDstImage);
        }
        
        public virtual void MinFilter(object pIZenlanoSrcImage, object pIZenlanoDstImage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MinFilter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.MinFilter(pIZenlanoSrcImage, pIZenlanoDstImage);
        }
        
        /// <summary>
        /// Max4Filter and Min4Filter add a MINMAX4_MODE_TYPE value, which is forwarded as the enum
        /// value the caller chose.
        /// </summary>
        public virtual void Max4Filter(object pIZenlanoSrcImage, object pIZenlanoDstImage, BriviRa.MINMAX4_MODE_TYPE sMode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Max4Filter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Max4Filter(pIZenlanoSrcImage, pIZenlanoDstImage, sMode);
        }
        
        public virtual void Min4Filter(object pIZenlanoSrcImage, object pIZenlanoDstImage, BriviRa.MINMAX4_MODE_TYPE sMode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Min4Filter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Min4Filter(pIZenlanoSrcImage, pIZenlanoDstImage, sMode);
        }
        
        public virtual void Median(object pIZenlanoSrcImage, object pIZenlanoDstImage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Median", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Median(pIZenlanoSrcImage, pIZenlanoDstImage);
        }
        
        public virtual void Roberts(object pIZenlanoSrcImage, object pIZenlanoDstImage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Roberts", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Roberts(pIZenlanoSrcImage, pIZenlanoDstImage);
        }
        
        /// <summary>
        /// Sobel and Fdefferential take a DIRECTION_TYPE that is passed on with the images.
        /// Sdefferential has no direction argument.
        /// </summary>
        public virtual void Sobel(object pIZenlanoSrcImage, object pIZenlanoDstImage, BriviRa.DIRECTION_TYPE sDirection) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Sobel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Sobel(pIZenlanoSrcImage, pIZenlanoDstImage, sDirection);
        }
        
        public virtual void Fdefferential(object pIZenlanoSrcImage, object pIZenlanoDstImage, BriviRa.DIRECTION_TYPE sDirection) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Fdefferential", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Fdefferential(pIZenlanoSrcImage, pIZenlanoDstImage, sDirection);
        }
        
        public virtual void Sdefferential(object pIZenlanoSrcImage, object pIZenlanoDstImage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Sdefferential", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Sdefferential(pIZenlanoSrcImage, pIZenlanoDstImage);
        }
        
        public virtual void Sharp(object pIZenlanoSrcImage, object pIZenlanoDstImage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Sharp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Sharp(pIZenlanoSrcImage, pIZenlanoDstImage);
        }
        
        /// <summary>
        /// The short arguments of ZeroCross and AnyCross are forwarded as given, with no bounds
        /// check in this class.
        /// </summary>
        public virtual void ZeroCross(object pIZenlanoSrcImage, object pIZenlanoDstImage, short sNeib, short sVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ZeroCross", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ZeroCross(pIZenlanoSrcImage, pIZenlanoDstImage, sNeib, sVal);
        }
        
        public virtual void AnyCross(object pIZenlanoSrcImage, object pIZenlanoDstImage, short sNeib, short sBias, short sVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AnyCross", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AnyCross(pIZenlanoSrcImage, pIZenlanoDstImage, sNeib, sBias, sVal);
        }
        
        /// <summary>
        /// Add and Sub take two source images and one destination, forwarded in that order, so the
        /// order of the two sources matters to Sub.
        /// </summary>
        public virtual void Add(object pIZenlanoSrcImage1, object pIZenlanoSrcImage2, object pIZenlanoDstImage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Add", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Add(pIZenlanoSrcImage1, pIZenlanoSrcImage2, pIZenlanoDstImage);
        }
        
        public virtual void Sub(object pIZenlanoSrcImage1, object pIZenlanoSrcImage2, object pIZenlanoDstImage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Sub", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Sub(pIZenlanoSrcImage1, pIZenlanoSrcImage2, pIZenlanoDstImage);
        }
        
        /// <summary>
        /// Shows the control's own property page. This wrapper adds nothing beyond the null check.
        /// </summary>
        public virtual void ShowPropertyPage() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowPropertyPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowPropertyPage();
        }
        
        /// <summary>
        /// This overload omits the table argument. It calls the interface method through reflection
        /// so that the missing last argument can be passed as System.Reflection.Missing.Value.
        /// </summary>
        public virtual void GrayConv(object pIZenlanoSrcImage, object pIZenlanoDstImage, BriviRa.GRAY_CONV_TYPE type, int aparam, int bparam) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GrayConv", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // There are six slots for the interface method's six parameters. The first five carry
            // the caller's values, boxed, and the enum and integers keep their types.
            object[] paramsArray = new object[6];
            paramsArray[0] = pIZenlanoSrcImage;
            paramsArray[1] = pIZenlanoDstImage;
            paramsArray[2] = type;
            paramsArray[3] = aparam;
            paramsArray[4] = bparam;
            // Missing.Value in the last slot tells the COM interop layer to treat the optional
            // table parameter as not supplied, instead of passing null.
            paramsArray[5] = System.Reflection.Missing.Value;
            object[] aRetBuffer = paramsArray;
            Type tClass = typeof(BriviRa.IZenlanoGrayFilter4);
            // The method is looked up by name on the interface type rather than on the runtime
            // object, so the lookup works on the interface's own declaration.
            System.Reflection.MethodInfo mi = tClass.GetMethod("GrayConv");
            // Invoke runs the call on ocx, which has already been checked for null. Any exception
            // raised by the control reaches the caller wrapped in a TargetInvocationException,
            // unlike the direct calls elsewhere in this class.
            mi.Invoke(this.ocx, aRetBuffer);
        }
        
        /// <summary>
        /// This overload passes pTable directly, so no reflection is needed.
        /// </summary>
        public virtual void GrayConv(object pIZenlanoSrcImage, object pIZenlanoDstImage, BriviRa.GRAY_CONV_TYPE type, int aparam, int bparam, object pTable) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GrayConv", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GrayConv(pIZenlanoSrcImage, pIZenlanoDstImage, type, aparam, bparam, pTable);
        }
        
        public virtual void Reversed(object pISrcZenlanoImage, object pIDstZenlanoImage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Reversed", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Reversed(pISrcZenlanoImage, pIDstZenlanoImage);
        }
        
        /// <summary>
        /// SetLinerSize, SetLinerData, SetLinerDenominator and SetLinerPresetIndexNo only forward
        /// values. Whatever they configure is kept inside the control, not in this wrapper.
        /// </summary>
        public virtual void SetLinerSize(int x, int y) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLinerSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetLinerSize(x, y);
        }
        
        public virtual void SetLinerData(int x, int y, double dVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLinerData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetLinerData(x, y, dVal);
        }
        
        /// <summary>
        /// Liner forwards only the two images. Any setting it depends on must already have been
        /// sent to the control through the SetLiner calls.
        /// </summary>
        public virtual void Liner(object pIZenlanoSrcImage, object pIZenlanoDstImage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Liner", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Liner(pIZenlanoSrcImage, pIZenlanoDstImage);
        }
        
        public virtual void SetLinerDenominator(int nVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLinerDenominator", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetLinerDenominator(nVal);
        }
        
        /// <summary>
        /// Opens a dialog owned by the control, so the call presumably blocks until the control
        /// returns.
        /// </summary>
        public virtual void LinerDialog() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LinerDialog", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LinerDialog();
        }
        
        public virtual void SetLinerPresetIndexNo(int nNo) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLinerPresetIndexNo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetLinerPresetIndexNo(nNo);
        }
        
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// AxHost calls this once the control exists and AttachInterfaces has run. If the
        /// connection fails, the exception is swallowed, so the control keeps working but raises no
        /// events here.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxZenlanoGrayFilterEventMulticaster(this);
                // The cookie links the control's connection point for the
                // _IZenlanoGrayFilterEvents interface to the multicaster. This works only if ocx
                // was attached, because a null source makes the constructor throw, which the catch
                // then ignores.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(BriviRa._IZenlanoGrayFilterEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Exceptions from Disconnect are discarded, including the null-cookie case, so tearing
        /// down the control never fails here.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// GetOcx returns the hosted object, and the cast picks out the IZenlanoGrayFilter4
        /// interface. If the cast throws, ocx stays null, and the failure shows up later as
        /// InvalidActiveXStateException from whichever member is called first.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((BriviRa.IZenlanoGrayFilter4)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }
    
    /// <summary>
    /// This is the object registered as the control's event sink. ClassInterfaceType.None means COM
    /// sees only the _IZenlanoGrayFilterEvents interface on it, not an interface generated from the
    /// class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxZenlanoGrayFilterEventMulticaster : BriviRa._IZenlanoGrayFilterEvents {
        
        /// <summary>
        /// The hosting wrapper that this sink belongs to, as given to the constructor by
        /// CreateSink.
        /// </summary>
        private AxZenlanoGrayFilter parent;
        
        public AxZenlanoGrayFilterEventMulticaster(AxZenlanoGrayFilter parent) {
            this.parent = parent;
        }
    }
}

#pragma warning restore 1591
