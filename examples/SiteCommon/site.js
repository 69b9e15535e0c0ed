// 站点公用脚本：Web.config 的 jssettings 中配置，由 BasePage 注入每个页面的 <head>
function goBack() { history.back(); }
