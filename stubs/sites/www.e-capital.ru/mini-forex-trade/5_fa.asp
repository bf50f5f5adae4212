<html><body><b>фундаментальный анализ</b>
<table><tr><td>1</td></tr></table><table><tr><td>2</td></tr></table><table><tr><td>3</td></tr></table><table><tr><td>4</td></tr></table><table><tr><td>5</td></tr></table>
<p><a href="5_note_TA.asp">Комментарий эксперта</a></p>
<br><p>13.12.2026<br>
Решение ФРС в среду станет главным событием недели.
<noindex>счетчик</noindex>
</body></html>
