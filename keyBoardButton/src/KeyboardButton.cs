/*
 * A clickable image button: a user control filled by one picture box whose image is swapped among
 * entries of an image list as the mouse and focus move. Mouse and focus handlers each pick an
 * index in that list (0 at rest, 1 hover or focus, 2 pressed), so the last event to fire sets what
 * is shown. A click on the inner picture is passed on as the control's own Click.
 */
using System; 
using System.Drawing; 
using System.ComponentModel; 
using System.Windows.Forms; 
namespace keyBoardButton 
{ 
public class KeyboardButton : System.Windows.Forms.UserControl 
{ 
/// <summary>
/// Docked to fill the control, so it gets all mouse input; the handlers below replace its Image.
/// </summary>
private System.Windows.Forms.PictureBox kbPic; 
/// <summary>
/// Its images are 80x58, the same size as the control and picture, so swapping them never changes
/// the layout.
/// </summary>
private System.Windows.Forms.ImageList kbList; 
/// <summary> 
/// 必需的设计器变量。 
/// </summary> 
private System.ComponentModel.IContainer components; 
public KeyboardButton() 
{ 
//
// 必需的构造函数调用
//
InitializeComponent(); 
} 
/// <summary> 
/// 清理所有正在使用的资源。 
/// </summary> 
protected override void Dispose( bool disposing ) 
{ 
if( disposing ) 
{ 
if( components != null ) 
components.Dispose(); 
} 
base.Dispose( disposing ); 
} 
#region Component Designer generated code 
/// <summary> 
/// 设计器支持所需的方法 - 不要使用代码编辑器修改
/// 此方法的内容。
/// </summary> 
private void InitializeComponent() 
{ 
this.components = new System.ComponentModel.Container(); 
System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(KeyboardButton));
this.kbPic = new System.Windows.Forms.PictureBox(); 
this.kbList = new System.Windows.Forms.ImageList(this.components); 
this.SuspendLayout(); 
// 
// kbPic 
// 内容大小为(80,58)全部填充空间
// 背景为白色
// 
kbPic.BackColor = System.Drawing.Color.White; 
kbPic.Dock = System.Windows.Forms.DockStyle.Fill; 
kbPic.Image = ((System.Drawing.Image)(resources.GetObject("kbPic.Image"))); 
kbPic.Location = new System.Drawing.Point(0, 0); 
kbPic.Name = "kbPic"; 
kbPic.Size = new System.Drawing.Size(80, 58); 
kbPic.TabIndex = 0; 
kbPic.TabStop = false; 
kbPic.Click += new System.EventHandler(this.kbPic_Click); 
kbPic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kbPic_MouseUp); 
kbPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.kbPic_MouseMove); 
kbPic.MouseLeave += new System.EventHandler(this.kbPic_MouseLeave); 
kbPic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kbPic_MouseDown); 
// 
// kbList 
// 
this.kbList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit; 
this.kbList.ImageSize = new System.Drawing.Size(80, 58); 
this.kbList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("kbList.ImageStream"))); 
this.kbList.TransparentColor = System.Drawing.Color.Transparent; 
// 
// KeyboardButton 
// 将kbPic添加到控件集合中并设置视图设计的宽、高
// 
this.Controls.Add(this.kbPic); 
this.Name = "KeyboardButton"; 
this.Size = new System.Drawing.Size(80, 58); 
this.Enter += new System.EventHandler(this.KeyboardButton_Enter); 
this.Leave += new System.EventHandler(this.KeyboardButton_Leave); 
this.ResumeLayout(false); 
} 
#endregion 
#region 事件处理程序 
#region 菜单按键鼠标按下触发事件——kbPic_MouseDown
/// <summary>
/// 菜单按键鼠标按下触发事件
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
/// <remarks>
/// 图像列表说明(0,1,2) 0为默认；1为鼠标悬停及按键激活；2为鼠标按下
/// </remarks>
private void kbPic_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
{ 
try 
{ 
// If the list holds fewer than three images, the indexer throws and the empty catch keeps the
// current image.
kbPic.Image = this.kbList.Images[2]; 
} 
catch 
{ 
} 
} 
#endregion
#region 菜单按键鼠标离开触发事件——kbPic_MouseLeave
/// <summary>
/// 菜单按键鼠标离开触发事件
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
private void kbPic_MouseLeave(object sender, System.EventArgs e) 
{ 
try 
{ 
kbPic.Image = this.kbList.Images[0]; 
} 
catch 
{ 
} 
} 
#endregion
#region 菜单按键鼠标移动触发事件——kbPic_MouseMove
/// <summary>
/// 菜单按键鼠标移动触发事件
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
/// <remarks>
/// 图像列表说明(0,1,2) 0为默认；1为鼠标悬停及按键激活；2为鼠标按下
/// </remarks>
private void kbPic_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) 
{ 
try 
{ 
kbPic.Image = this.kbList.Images[1]; 
} 
catch 
{ 
} 
} 
#endregion

#region 菜单按键鼠标弹起触发事件——kbPic_MouseUp
/// <summary>
/// 菜单按键鼠标弹起触发事件
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
/// <remarks>
/// 图像列表说明(0,1,2) 0为默认；1为鼠标悬停及按键激活；2为鼠标按下
/// </remarks>
private void kbPic_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) 
{ 
try 
{ 
// Release shows the hover image, not the default, since the pointer is still over the picture;
// MouseLeave later restores index 0.
kbPic.Image = this.kbList.Images[1]; 
} 
catch 
{ 
} 
} 
#endregion
#region 菜单按键鼠标单击触发事件——kbPic_Click
/// <summary>
/// 菜单按键鼠标单击触发事件
/// 使用基类的OnClick，用法更直接，意义更明确
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
private void kbPic_Click(object sender, System.EventArgs e) 
{ 
try 
{ 
// Host forms can subscribe to this control's Click rather than reach into the picture, which
// covers the whole control.
this.OnClick(e);
} 
catch 
{ 
throw;
} 
} 
#endregion 
#region 菜单按键控件激活触发事件——KeyboardButton_Enter
/// <summary>
/// 菜单按键控件激活触发事件
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
private void KeyboardButton_Enter(object sender, System.EventArgs e) 
{
try 
{ 
kbPic.Image = this.kbList.Images[1]; 
} 
catch 
{ 
} 
} 
#endregion
#region 菜单按键控件离开触发事件——KeyboardButton_Leave
/// <summary>
/// 菜单按键控件离开触发事件
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
private void KeyboardButton_Leave(object sender, System.EventArgs e) 
{ 
try 
{ 
// Losing focus restores the default image even if the pointer is still over the control.
kbPic.Image = this.kbList.Images[0]; 
} 
catch 
{ 
} 
} 
#endregion 
#endregion
} 
}
