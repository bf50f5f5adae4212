<html><body>
<!--saxo_text_begin--><p><span lang="ru">13 декабря 2026</span></p>
<p>SaxoBank: доллар останется сильным до конца года.</p><!--saxo_text_end-->
</body></html>
