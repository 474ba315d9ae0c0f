/*
 * Menu handlers on the main form that show the release notes, open the author page, manage levels,
 * clear the temp folder and switch the logged-in user. Level management runs through a generic
 * Frm_Mgr dialog: this file hands it the level SQL and column names, and answers its add, edit and
 * selection events with its own viewer and editor dialog. Switching users replaces every per-user
 * path, connection and cached flag, then reruns the load sequence behind a splash dialog. Whenever
 * a load step fails, the handler shows the error, clears bCloseToTaskbar and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using VellaRio.SQL;
using VellaRio.FILE;
using VellaRio.INI;
using VellaRio.TEXT;
using VellaRio.ZIP;
using FENDEDOR.SOFTWARE;
using FENDEDOR;

namespace ELVOTRO
{
    public partial class Frm_Main : Form
    {
        /// <summary>
        /// Builds two texts from the release notes: the notes for the current version alone, and
        /// the full history with those same notes at its top. Both texts go to VELLATRA_Soft.Show
        /// along with the version, the logo and a slogan.
        /// </summary>
        private void 关于软件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Release notes for the current version only. The same text is also placed inside
            // sOld, so an edit here shows up in both places.
            string sUpdataInfo = @"日期：2020.10.20
1，功能优化：“类别”支持无限层级。
2，界面增加“类别”层级列表窗口。
3，优化“标签”添加方式。
4，调整优化“批量管理笔记”界面及功能。
5，增加功能：编辑笔记时可以查看其他笔记。
6，增加功能：笔记摘要。即在标题列表中标题下文的小号文本，原显示文本为笔记正文前30字。
7，增加功能：正文查看器支持显示附件列表。
8，增加功能：“内链”。可以将笔记、附件的内链插入正文，查看时可以直接使用右键菜单查看和打开。
9，移除“查看器（独立运行版）。
";
            // The full history starts with "v" plus sVersion, then the current notes, then every
            // earlier version written out by hand. For example, if sVersion is "5.5", the history
            // opens with "v5.5", followed by the notes above and then "v5.4". Add a new release by
            // moving the current notes into this literal and replacing sUpdataInfo.
            string sOld = @"v" + sVersion + @"
" + sUpdataInfo + @"

v5.4
日期：2020.10.02
1，优化添加附件时附件列表的显示方式，改为自动分页显示，避免了之前版本容易产生误解的问题。
2，分享时增加等待窗口，在分享大量笔记时体现更加友好。
3，未保存笔记而退出时弹窗提示改为倒计时模式，避免出现因长时间无人确认而无法退出情况。
4，历史修改记录支持“编辑器”插件，体验更加完善。
5，增加查看当前已加载“编辑器”插件信息功能。
6，正文查看器（非独立运行版）支持“编辑器”插件，方便打开多个查看窗口。
7，过滤器增加“加密笔记”、“笔记格式”选项。
8，过滤器中单选类增加支持“不等于”否定类选项，日期类增加支持“最近几天”、“最近几月”等选项，以丰富过滤功能。
9，增加“笔记簿详细信息”功能，可以查看笔记数量、附件数量、占用体积等情况。
10，增加“更新编辑器插件”功能，可以使用新的编辑器安装包更新旧有的编辑器插件。
11，优化使用体验。

v5.3
日期：2020.09.15
1，完善并增强了对“编辑器插件”的支持。
2，修复BUG：调整透明度时导致程序出错。
3，修复BUG：修改非默认编辑器时，转换笔记类型不生效。
4，美化查找/替换界面，优化操作逻辑。
5，优化部分界面。

v5.2
日期：2020.08.23
1，统一了设置界面风格。
2，增加了文本对比功能。
3，历史记录增加了正文对比功能，可以对比两次修改内容的差异。
4，增加笔记列表置顶功能。
5，增加高级权限模式。
6，增加高级权限功能：强制删除笔记。
可以不输入密码直接删除[加密笔记]。
7，增加“编辑器”插件，支持添加各种为LESLIE NOTE所开发的“编辑器”，比如任务明细管理、MarkDown编辑器等。
8，修复BUG：在新增附件上查看备注时报错。
9，修复BUG：自动保存时未自动重置下次保存时间导致下次修改笔记时保存时间不固定。
10，调整优化部分界面。

v5.1
日期：2020.07.14
1，新的登录界面。
2，新的主界面。
3，添加附件时支持多选
4，取消了附件名不可重复的限制。
5，移除部分不常用功能。
6，移除部分快捷键。
7，修复BUG：加密笔记在连续自动保存时会导致密码错误。
8，本版开始移除对v5.0之前版本的无缝升级，即从本版开始将仅支持v5.0及之后版本无缝升级。

v5.0
日期：2020.06.08
1，增加了启动画面。
2，富文本笔记下增加了图片插入功能。
3，增加了[批量管理笔记]功能。
4，主界面增加了快速过滤器，可快速显示指定类别/级别的笔记。
5，增加了[启动器]功能，快捷键：Ctrl+R，可以快速启动设置的程序。
6，增加了附件备注功能，在附件上右键时可显示附件备注。
7，[导入分享]增加了设置统一类别功能。
8，[导入分享]增加了选择要导入的笔记功能。注：故不再支持v5.0之前所分享的文件的导入。
9，加强了[修改记录查看]功能。
10，优化和加强了[过滤器]功能。
11，移除了[导入模板]和[导出模板]功能。
12，修改了配置文件格式：INI->DB。
13，修复BUG：在初次启动后，如果附件列表是隐藏状态，则在修改笔记时附件列表的分页是错误的。
14，修复BUG：修改笔记时，在新增加的附件上右击报错。
15，本版本仅支持v4.8及以上版本无缝升级，升级前请备份！。v4.8版本之前请升级到v4.8或v4.9后再升级到v5.0。

v4.9
日期：2020.05.09
1，增加关闭程序到托盘功能。
2，取消[导入分享]功能。[将分享导入到当前用户下]改为[导入分享]。
3，[分享]生成的文件由“*.ini、*.share、*[文件夹]”改为一个单独的文件：*.share。
4，远程笔记管理界面调整及功能增加。
5，启用了新图标。

v4.8
日期：2020.04.25
1，标题列表、附件列表使用新版分页功能。
2，功能改名：[文件夹附件]->[普通附件]，[普通附件]->[嵌入附件]。
3，部分界面优化。
4，增加了远程笔记功能。具体信息请查看[开始]－[远程笔记]－[远程笔记说明]。

v4.7
日期：2020.04.06
1，自动保存逻辑优化。
2，修复偶然性BUG：启动后的主程序变成一个小横条（即手动调节窗体尺寸时将窗体拉到最小时的样式）。
3，对设置密码进行了限制，只能输入以下英文符号：0~9、a~z、A~Z、@、#、_。
4，优化标题列表右键菜单和附件列表右键菜单的显示。
5，修改默认附件保存方式为[文件夹附件]，并优化了操作方式。
6，优化保存附件时的流程。
7，附件列表右键菜单增加点击相关项复制相关项内容功能。
8，优化快捷键实现逻辑，减少了部分因快捷键冲突而失效的问题。
9，修复查看板在查看富文本时出错的BUG。
10，增加功能：在输入加密笔记密码时，当错误次数达到10次后将弹出验证码界面。
11，优化富文本处理。
12，使用了通用的更新器，更加统一化。

v4.6
日期：2020.03.18
1，增加‘富文本格式’，其格式后缀为：*.rtf。
2，修复[查看板(独立运行版)]在显示提示时报错的BUG。
3，查看板/查看板(独立运行版)支持查看富文本。
4，修改‘导出所选到TXT’为‘导出所选’，支持根据正文格式导出为*.txt或*.rtf。
5，修改‘批量导出为TXT’为‘批量导出’，支持支持根据正文格式自动导出为*.txt或*.rtf。
6，优化部分功能，去除部分不完善功能。
7，增加记录标题列表宽度和附件列表宽度功能。

v4.5
日期：2020.03.02
1，.Net Framework框架版本由v4.0升级为v4.5。
2，修改了新增用户数据库名称命名规则。
3，调整‘修改密码’功能所在位置：由主程序改为启动界面。
4，修改‘文件夹附件’目录——[ATTACH]——结构，由一级结构改为二级结构，极大优化了相关处理逻辑。
5，修复在分页后笔记数量和附件数量显示不正确的问题。
6，优化‘打开正文选中路径/URL功能。
7，增加了‘本用户备份’功能，可以将本用户所有笔记及所带附件复制/打包到指定目录以备份。
8，增加了‘在线更新’功能。

v4.4
日期：2020.02.13
1，同时兼容了32位与64位系统。
2，重命名界面增加了‘选中除后缀外内容’功能。
3，调整了部分图标。
4，标题列表和附件列表增加了“分页”功能。
5，优化了自动保存的逻辑。
5，优化了配置文件结构。
6，模版增加‘光标位置标识符’。
7，优化批量分享/导出界面。
8，增加单篇笔记加密功能。
9，取消了‘删除所有笔记修改历史记录’功能。

v4.3
日期：2020.01.08
1，取消最小尺寸限制。
3，修改[关于作者]界面、[关于软件]界面、[捐赠]界面、[版权声明]界面、[问题反馈]界面。
4，增加老板键：F8。
5，增加在附件列表右击显示选中附件信息。
6，增加在标题列表右击显示选中笔记信息。
7，修改[历史修改记录]界面内容，增加显示未进行修改时的文本。
8，增加“查看板”功能。支持将正文独立程序显示。
9，增加部分提示，使用时更加人性化。

v4.2
日期：2019.12.11
1，使用新版的VellaRio。
2，调整部分快捷键，使用更加合理。
3，增加正文选中文本中的英文大小写转换。
4，取消“打包本程序”功能。
5，优化界面显示及用户体验。
6，重构核心代码，优化速度和稳定性。
7，重写修改历史界面，增加实用性。
8，调整过滤器界面中的类别/级别项的获取方式，避免了有些已删除的类别/级别无法显示。
9，完善了过滤器功能。

v4.1
日期：2019.11.05
1，修改部分图标，整体风格更加和谐。
2，增加了当前尺寸、位置的显示。
3，增加了捐赠界面，您的捐赠将是本人更新前进的动力，本人不胜感激！
4，优化了自动保存逻辑，对于编写的节奏影响更小。
5，增加了点击绽放比例按钮自动恢复默认比例功能。
6，增加了当附件体积大于5MB时提示是否使用[文件夹附件]功能。
7，增加插入模版切换快捷键，向上：F6，向下：F7。

v4.0
日期：2019.10.23
1，按钮图片全面改用本人亲自绘制的图片。
2，使用了新版的LESLIE UI。
3，在修改附件名时增加了非法文件名字符检测。
4，修改[类别修改]和[级别修改]界面和相关逻辑。
5，修复在修改笔记时，删除[文件夹附件]后列表中并没有清除相应项的问题。
6，增加生成中文大写票据日期功能。
7，调整部分弹出消息使用LESLIE_MsgBoxPlus。
8，增加调整透明度功能。
9，登录器界面修改，统一风格。

v3.9
日期：2019.10.09
1，修复保存附件时点击取消仍然保存附件的BUG。
2，增加删除空行功能。
3，增加添加缩进和移除缩进功能。
4，增加阿拉伯数字与中文大写数字、中文小写数字的转换。
5，增加金额转中文大写金额工具。
6，重命名界面增加新的插入项，优化插入操作。
7，增加缩放显示和调整。
8，增加了缩放固定功能。
9，增加打包本程序功能，即将本程序整个打包，方便整备份和转移。
10，增加了版权声明。

v3.8
日期：2019.09.30
1，取消了状态栏的悬浮提示，因为在全屏时悬浮提示会闪烁。同时调整了其他的悬浮提示，更加简洁直观。
2，使用了新版的“FENDEDOR v4.5”，使附件列表支持模糊输入匹配功能。
3，增加了右键显示当前附件列表中附件数量功能。
4，修改了调整右侧列表字体时的显示逻辑。
5，修改左侧标题列表，支持输入模糊匹配。
6，优化了部分界面。
7，优化了状态栏的显示。
8，增加了记录程序尺寸功能。
9，增加了恢复默认窗口尺寸功能。

v3.7
日期：2019.09.20
1，优化了查找/替换界面操作逻辑，增加了实用性提示，增加了回车查询功能。
2，增加了在正文有文本被选中时查找或替换时自动填入所选文本功能。
3，增加正文右键菜单“查找”，在正文选中文本上选此菜单即可打开查找对话框，并自动填入选中文本。
4，调整了部分菜单，增加了“编辑”菜单；增加了撤消/重做功能。
5，增加了删除本用户下所有笔记的修改历史记录功能。
6，增加了显示当前（过滤条件下）的笔记数量的功能。
7，增加了退出菜单。
8，增加支持拖动文本到正文中的功能。
9，增加了“创建桌面快捷方式”菜单。
10，增加了在添加重名文件时自动弹出重命名窗口的功能。
11，增强了重命名界面，增加了一些快捷功，如插入当前日期等。
12，修复了在设置不同排序方式的过滤器后自动保存功能在保存后打开其它笔记的BUG。

v3.6
日期：2019.09.08
1，修改过滤器逻辑，增加对排序方式的支持。
2，调整和优化了类别/级别设置界面，更加简洁好用。
3，增加回到顶部、直达底部功能。

v3.5
日期：2019.09.06
1，增加搜索和替换功能。
2，增加状态栏显示光标位置功能。
3，调整部分菜单。
4，调整和优化了部分快捷键。
5，优化了插入模板逻辑。

v3.4
日期：2019.09.03
1，修改正文支持Tab键，而不是直接跳到下个控件。
2，增加[文件夹附件],即附件不再写入数据库，而是保存在程序同目录下的[ATTACH]文件夹内。
3，增加了在标题栏显示当前登录用户名称的功能。
4，修改了[保存附件]时的逻辑，由保存整个附件修改为仅保存在附件列表中被选中的附件。
5，增加[删除修改历史记录]功能。
6，增加[清理数据库]功能，可有效减少数据库体积并优化数据库数据结构。
7，增加[自动整理数据库功能]，本功能可代替[清理数据库]，其作用效果同[清理数据库]。
8，修复修改笔记后附件丢失的BUG。
9，去除了导入分享时如果存在同名的分享文件则提示用户是否覆盖的功能。问题是这样会导致多个用户使用同一个数据库，会存在很多问题。
10，修改登录器中删除用户的逻辑，增加了只有输入正确用户密码后才能删除的逻辑。
11，登录器删除操作增加对文件夹附件支持。
12，调整主界面，更加简洁、明了、合理。
13，取消了“导入分享到当前用户下”时的导入修改历史记录的功能。
14，修改了导出笔记时的操作逻辑；调整了导出笔记时附件的存储位置：由导出TXT文件同目录改为改为同目录下以TXT名为名的文件夹中，解决了附件重名时附件覆盖的问题。

v3.3
日期：2019.08.15
1，增加编辑笔记时的退出程序提示，防止还未保存便已退出程序。
2，增加在正文中插入所选文件/文件夹路径功能。
3，增加打开正文选中路径功能。

v3.2
日期：2019.08.12
1，增加只能打开一个用户笔记的限制，该限制可避免同时打开多个笔记并进行修改时发生的小几率附件丢失问题。
2，增加定时保存功能。

v3.1
日期：2019.08.07
1，取消了正文中URL自动变成链接功能。
2，为部分按钮增加了快捷键，使用方式“Alt+对应字母”。
3，增加将TXT导入正文功能。
4，修改部分菜单名称，更加易懂。
5，增加导入分享文件到当前用户下功能。

v3.0
日期：2019.08.05
1，修改了修改快捷鍵，由[Ctrl+E]修改为[F4]，解决了某些情況下修改快捷键不可用的BUG。
2，调整了所有界面的顯显示，使之在Win10也显示完美。未修改前在Win7上的显示是完美的，但是在Win10上会出现没有边框等显示问题。

v2.9
日期：2019.08.03
1，修复了在左侧标题列表处于隐藏状态下保存时出错的BUG，虽然仍然可以保存成功。
2，修改了修改的判断逻辑，更加人性化。
3，使用了新版本的FENDEDOR，解决了在查看状态时点附件删除按钮会从列表中删除附件的问题，注：只是从列表中删除了，并没有真正删除，刷新一下就又出现了。
4，修复了一个隐藏很久的问题，这个问题会有一定的机率导致修改密码和分享时出现错误。

v2.8
日期：2019.07.27
1，修复在正文输入时英文字体不是设置字体的问题。
2，增加正文选中字数统计功能。
3，使用了新版本的FENDEDOR，界面更加优化合理。
4，调整了附件列表界面，操作更加人性化。
5，增加了重命名附件功能。
6，优化了修改快捷键的作用逻辑，使用更加人性化。
7，支持正文标题、左侧列表、右侧列表字体修改。
8，支持记录界面布局，可以记录是否显示左、右侧列表。

v2.7
日期：2019.07.25
1，修复一些因使用使FENDEDOR所导致的功能缺失。
2，增加了记录过滤器规则的功能。
3，增加了设置正文字体功能。

v2.6
日期：2019.07.23
1，使用了新版的FENDEDOR，修正了在正文里选择文本时遇见单词时只能复制整词而不能随心所欲选择的""BUG""。
2，使用了新版的VellaRio和VellaRio.Sql，更加稳定。
3，增加修改快捷键：Ctrl+E。

v2.5
日期：2019.07.12
1，修复了添加附件后未保存便删除附件然后再次添加相同附件时报错的BUG。
2，取消了创建日期和笔记日期的显示，如果想看每次新建和修改时的日期时间，可以在历史记录中去看。
3，将字数统计信息单独放在了一行，界面更加整洁。
4，取消了保存成功提示，并增加保存成功后自动显示内容功能。
5，增加了若干快捷键：[Ctrl+S]保存笔记；[Ctrl+N]新建笔记；[ESC]编辑笔记时放弃。
6，优化部分代码。

v2.4
日期：2019.07.09
1，从本v2.4版本开始，使用新的附件格式。但仍兼容旧的附件。
2，本版本开始，支持添加多个文件作为附件。
3，增加了附件列表窗口。
4，增加了显示控件按钮，可以显示/隐藏左列的标题窗口和右侧的附件列表窗口。
5，优化了部分代码，调整了部分实现逻辑。

v2.3
日期：2019.07.05
1，增加了自定义置顶显示功能。
2，优化了启动界面。

v2.2
日期：2019.04.28
1，优化了筛选器的处理逻辑。
2，增加了“收入支出总计”功能，可以使用模板“收入”和“支出”来实现简单的收入支出记录和总计。
3，优化了部分界面。

v2.1
日期：2019.04.23
1，去除了正文格式，仅保存无格式文本。
2，强化粘贴功能，支持快捷键和仅粘贴无格式文本。
3，修复了修改后不经选择即可再次修改而导致内容被覆盖的BUG。
4，一些其他小优化。

v2.0
日期：2019.04.22
1，增加了调整模板顺序的功能。
2，调整和优化了部分界面。

v1.9
日期：2019.04.19
1，增加了模板导入和导出功能。
2，去除了命令按钮及菜单，因为可以使用模板去实现其功能。
3，调整和优化了界面。

v1.8
日期：2019.04.18
1，增加了模板功能。支持自定义模板，使用快捷键<F5>可以快速在正文中插入模板。

v1.7
日期：2019.04.17
1，增加了批量导出功能。
2，加强了分享功能，支持手动选择要分享的项。
3，增加了在正文中添加分隔符功能。
4，优化了输入体验。

v1.6
日期：2019.04.16
1，优化了界面细节。
2，增加了导出所选到TXT文件功能。

v1.5
日期：2019.04.14
1，增加了正文字符统计功能。
2，增加了在正文插入当前日期时间的命令菜单。

v1.4
日期：2019.04.11
1，微调了界面和代码。

v1.3
日期：2019.04.11
1，增加了修改用户名功能。
2，增加了修改密码功能。

v1.2
日期：2019.04.10
1，增加了分享功能。
2，增加了导入分享功能。
3，增加了切换功能。

v1.1
日期：2019.04.09
1，增加了加密功能。
2，优化了部分界面。
3，修复了增加类别/级别时报错的BUG。
4，增加了清除查看附件时所产生的临时文件功能。

v1.0
日期：2019.03.19
1，本软件是以组件的形式存在的，所以方便其他程序调用本程序。";
            // The empty string argument is passed as is. The last argument is the slogan shown
            // with the notes.
            VELLATRA_Soft.Show("VELLATRA NOTE", sUpdataInfo, sOld, sVersion, Res_LOGO.logo_png, "", "——你的笔记只属于你自己！");
        }
        private void 关于作者ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show2 is given sPathTemp as a working folder, so the folder is created first if it
            // is missing. Without this step it may not exist yet, for example after a cache clear
            // failed partway.
            if (!System.IO.Directory.Exists(sPathTemp))
            {
                System.IO.Directory.CreateDirectory(sPathTemp);
            }

            VELLATRA_Me.Show2("http://www.softauthor.example/resourse/recommend/soft/", sPathTemp);
        }
        private void 设置级别ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets up the generic manager for the level table. It loads rows by NAME, toggles the
            // AUTO column through the switch SQL and uses AUTO as the id column. Add and edit
            // write NAME and NOTE, and for levels NOTE holds the level's colour string. All of
            // these properties must be set before ShowDialog.
            Frm_Mgr f = new Frm_Mgr();
            f.L_sPathDB = sUserSqlite;
            f.L_sPathDBP = sUserSqliteP;
            f.L_sTitle = "级别管理";
            f.L_sSql_Load = Res_Sql.s_sql_select_level;
            f.L_sColumns_Load = "NAME";
            f.L_sSql_Switch = Res_Sql.s_sql_update_level_auto;
            f.L_sColumns_Switch = "AUTO";
            f.L_sSql_Add = Res_Sql.s_sql_insert_level;
            f.L_lsColumns_Add = new List<string> { "NAME", "NOTE" };
            f.L_sColumns_Lid = "AUTO";
            f.L_sSql_Edit = Res_Sql.s_sql_update_level;
            f.L_lsColumns_Edit = new List<string> { "NAME", "NOTE" };
            f.L_sSql_Delete = Res_Sql.s_sql_delete_level;
            // Help text telling the user that renaming or deleting a level here does not change
            // notes that already carry the old name.
            f.L_sNote = @"注：类别和级别是对笔记内容的一种标记，用来辅助分类笔记。
所以在本界面修改类别/级别——如重命名、删除等——并不会影响到类别/级别为修改项的笔记。
如：
1，删除了名字为“AAA”的类别，但曾设置类别为“AAA”的笔记的类别仍是“AAA”。
2，重命名“AAA”为“BBB”，但类别为“AAA”的笔记的类别仍会是“AAA”，而不会是“BBB”。
可以通过[开始]－[设置]－[批量管理笔记]功能批量修改笔记的类别和级别。";
            // The viewer is a Mgr_Mode control. Fmgr_Level_L_SelectedChanged fills it with the
            // selected level's name and colour.
            f.L_cViewer = new Mgr_Mode();
            f.L_Add += new Frm_Mgr.L_AddEventHandler(Fmgr_Level_L_Add);
            f.L_Edit += new Frm_Mgr.L_EditEventHandler(Fmgr_Level_L_Edit);
            f.L_SelectedChanged += new Frm_Mgr.L_SelectedChangedEventHandler(Fmgr_Level_L_SelectedChanged);
            f.ShowDialog();


            // The dialog may have added, edited or deleted levels, so the level list is read
            // again. A non-empty return string is an error message: the handler shows it and
            // closes the main form, keeping it from going to the tray.
            string sReturn0 = this.pLoadLevel();
            if (!string.IsNullOrEmpty(sReturn0))
            {
                MessageBox.Show("读取级别时出错：\r\n" + sReturn0, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.bCloseToTaskbar = false;
                this.Close();
            }

            // Rebuilds the combined mode and level display from the freshly loaded data.
            this.pLoadModeLevel(false);
        }

        /// <summary>
        /// When ShowClear is true, the viewer shows the selected row: its NAME, and its NOTE string
        /// converted by cc into a Color. The cast assumes NOTE holds a colour string that cc can
        /// convert. When ShowClear is false, the viewer is emptied, with an empty name and
        /// Color.Empty.
        /// </summary>
        private void Fmgr_Level_L_SelectedChanged(Frm_Mgr sender, L_EventArgs e)
        {
            if (e.ShowClear)
            {
                ((Mgr_Mode)(e.Viewer)).L_Name = (string)e.Context["NAME"];
                ((Mgr_Mode)(e.Viewer)).L_Color = (Color)cc.ConvertFromInvariantString((string)e.Context["NOTE"]);
            }
            else
            {
                ((Mgr_Mode)(e.Viewer)).L_Name = "";
                ((Mgr_Mode)(e.Viewer)).L_Color = Color.Empty;
            }
        }
        /// <summary>
        /// Opens the level editor with the row's current name and colour. The "repetition" list
        /// from the manager is passed as L_lsAllNames. On OK, the row is saved through the manager
        /// with isNew false. The row's GUID is carried back into the dictionary because edits
        /// identify the row by it.
        /// </summary>
        private void Fmgr_Level_L_Edit(Frm_Mgr sender, L_EventArgs e)
        {
            Frm_ModeLevelAdd f = new Frm_ModeLevelAdd();
            f.L_bIsNew = false;
            f.L_bIsMode = false;
            f.L_sName = (string)e.Context["NAME"];
            f.L_sColor = (string)e.Context["NOTE"];
            f.L_lsAllNames = (List<string>)e.Context["repetition"];
            if (f.ShowDialog() == DialogResult.OK)
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("NAME", f.L_sName);
                dic.Add("NOTE", f.L_sColor);
                dic.Add("GUID", (string)e.Context["GUID"]);
                sender.L_pSave(false, dic);
            }
        }
        /// <summary>
        /// Same editor in new-item mode. No name, colour or GUID is passed in. On OK, only NAME and
        /// NOTE are handed to L_pSave with isNew true.
        /// </summary>
        private void Fmgr_Level_L_Add(Frm_Mgr sender, L_EventArgs e)
        {
            Frm_ModeLevelAdd f = new Frm_ModeLevelAdd();
            f.L_bIsNew = true;
            f.L_bIsMode = false;
            f.L_lsAllNames = (List<string>)e.Context["repetition"];
            if (f.ShowDialog() == DialogResult.OK)
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("NAME", f.L_sName);
                dic.Add("NOTE", f.L_sColor);
                sender.L_pSave(true, dic);
            }
        }
        /// <summary>
        /// Deletes the whole temp folder with its contents, then recreates it along with the
        /// rich-body subfolder that other code writes into. Nothing happens if the temp folder does
        /// not exist. Any exception is swallowed, and the success tip is shown in every case.
        /// </summary>
        private void 清除缓存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.IO.Directory.Exists(sPathTemp))
                {
                    System.IO.Directory.Delete(sPathTemp, true);
                    System.IO.Directory.CreateDirectory(sPathTemp);
                    System.IO.Directory.CreateDirectory(this.sPathRichBody);
                }
            }
            catch (Exception) { }

            DrareTec.LTipSimple.Show(llBox_Title, "清除临时文件成功", DrareTec.LTipMsg.Info);
        }
        /// <summary>
        /// Shows the start-up dialog in switch mode, passing the config path, the root folder and
        /// the current user's GUID. Nothing changes unless the dialog returns OK.
        /// </summary>
        private void 切换ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LNStartUp.Frm_StartUp frmStartUp = new LNStartUp.Frm_StartUp();
            frmStartUp.L_Config = this.sPathConfig;
            frmStartUp.L_Root = this.sPathRoot;
            frmStartUp.L_IsSwitch = true;
            frmStartUp.L_Guid = this.sUserGuid;
            if (frmStartUp.ShowDialog() == DialogResult.OK)
            {
                // The new user's database path is the root folder joined with the file name the
                // dialog returned. The connection string is built from that path and the returned
                // password, so both fields must be set before lsql_Main is created.
                this.sUserSqlite = this.sPathRoot + @"\" + frmStartUp.L_Sqlite;
                this.sUserSqliteP = frmStartUp.L_Psw;
                this.sUserName = frmStartUp.L_Name;
                this.sUserGuid = frmStartUp.L_Guid;
                this.lsql_Main = new VELLATRA_SQLITE_NEW(@"data source=" + this.sUserSqlite + ";password=" + this.sUserSqliteP + @";");

                // The attachment folder name is derived from the new database path by PathPlus.
                // The window title shows the new user name.
                this.sAttachFolderName = VELLATRA_FILE.PathPlus(sUserSqlite, true, 1);
                this.Text = this.sUserName + " - VELLATRA NOTE";
                // Resets the main query to the default select, so the previous user's filter is
                // not applied to the new database.
                this.sReturn = Res_Sql.s_sql_select_main_default;
                // A missing database file is created. If creation fails, the form is closed.
                if (!System.IO.File.Exists(this.sUserSqlite))
                {
                    string sError = this.pCreateDB();
                    if (!string.IsNullOrEmpty(sError))
                    {
                        MessageBox.Show(sError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.bCloseToTaskbar = false;
                        this.Close();
                    }
                }

                // Clears the advanced-mode code and the second-update flag, so neither carries
                // over from the previous user.
                sAdvancedCode = "";
                bTCBoxSecondUpdated = false;

                // Runs Lsu_L_Do under a splash dialog shown for at least 500. L_Argument starts as
                // true. After the dialog it is cast to string, so the handler must leave a string
                // or null there. Null or empty means success; any other text is an error message.
                VELLATRA_StartUp lsu = new FENDEDOR.VELLATRA_StartUp();
                lsu.L_Bitmap = Res_Sql_Startup.startup_2020_10_01_x60;
                lsu.L_Argument = true;
                lsu.L_ShowTimeLeast = 500;
                lsu.L_Do += new VELLATRA_StartUp.L_DoEventHandler(Lsu_L_Do);
                lsu.ShowDialog();
                string sReturn3 = (string)lsu.L_Argument;
                if (string.IsNullOrEmpty(sReturn3))
                {
                    // The loads run in a fixed order: database, modes, levels, then the email-bind
                    // check. Each one returns an error string, and a non-empty result shows the
                    // message and closes the form.
                    sReturn3 = this.pLoadDB();
                    if (!string.IsNullOrEmpty(sReturn3))
                    {
                        MessageBox.Show("数据库加载失败！程序将退出！\r\n" + sReturn3, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.bCloseToTaskbar = false;
                        this.Close();
                    }

                    sReturn3 = this.pLoadMode();
                    if (!string.IsNullOrEmpty(sReturn3))
                    {
                        MessageBox.Show("数据库加载失败！程序将退出！\r\n" + sReturn3, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.bCloseToTaskbar = false;
                        this.Close();
                    }

                    sReturn3 = this.pLoadLevel();
                    if (!string.IsNullOrEmpty(sReturn3))
                    {
                        MessageBox.Show("数据库加载失败！程序将退出！\r\n" + sReturn3, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.bCloseToTaskbar = false;
                        this.Close();
                    }

                    sReturn3 = pCheckEmailBind();
                    if (!string.IsNullOrEmpty(sReturn3))
                    {
                        MessageBox.Show("数据库加载失败！程序将退出！\r\n" + sReturn3, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.bCloseToTaskbar = false;
                        this.Close();
                    }


                    // With the data loaded, the UI is rebuilt: mode and level display, labels,
                    // editors, the mode tree and the title list. The editor is then cleared and
                    // focus moves to the title list.
                    this.pLoadModeLevel(false);
                    this.pLoadLabel();
                    this.pLoadAllEditors();
                    this.pLoadModeTree();
                    this.pShowTitle();
                    this.pClear();

                    this.llBox_Title.Focus();
                }
                else
                {
                    // The splash step reported an error. Its text is shown as is and the form is
                    // closed.
                    MessageBox.Show(sReturn3, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.bCloseToTaskbar = false;
                    this.Close();
                }
            }
        }
    }
}
