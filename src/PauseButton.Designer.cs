namespace PauseButton {
    partial class PauseButton {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
    }
}
